/*
 * Business-layer entity that adds only two constructors to Answers: one passes an answer ID to the
 * base, one takes no arguments.
 */
using EVVOZO.Dal;
using System.Resources;

namespace EVVOZO.Bll
{
    #region Answers

    public class AnswersEntity : Answers
    {
        #region Constructors and Initializers

        public AnswersEntity(int answerID)
            : base(answerID)
        {
        }
        public AnswersEntity()
        {
        }
        
        #endregion
    }   
    #endregion
    
}

/*
 * Wraps the Quizzes data class with a parameterless constructor and one taking a quiz ID, both
 * passing straight to the base class.
 */
using System;

namespace EVVOZO.Bll
{
	public class QuizzesEntity:EVVOZO.Dal.Quizzes
	{
                        public QuizzesEntity(System.Int32 quizID) : base(quizID)
            {
            
            }
            public QuizzesEntity() : base()
        {
    
        }

	}
}

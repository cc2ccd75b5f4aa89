using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	/// <summary>
   /// Extends the QuizResults class.
   /// 
   /// This class manipulates the QuizResults object.  It is the middle man between the 
   /// presentation and data tier.  The reason the following methods are included in this 
   /// class and not the QuizResults class is because they reference the presentation tier.
   /// We want the database tier to be self-contained and autonomous as well.
   /// </summary>
   /// <remarks>
   /// table:		QuizResults
   /// class:		QuizResultsEntity
   ///</remarks>
   public class QuizResultsEntity:QuizResults
	{
      /// <summary>
      /// Adds no state to QuizResults; both constructors pass their arguments unchanged to the
      /// matching QuizResults constructor.
      /// </summary>
      public QuizResultsEntity() : base() {}
      public QuizResultsEntity(int quizResultID): base(quizResultID){}
	}
}

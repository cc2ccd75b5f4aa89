using EVVOZO.Dal;

namespace EVVOZO.Bll
{
	/// <summary>
   /// Extends the QuizAttempts class.
   /// 
   /// This class manipulates the QuizAttempts object.  It is the middle man between the 
   /// presentation and data tier.  The reason the following methods are included in this 
   /// class and not the QuizAttempts class is because they reference the presentation tier.
   /// We want the database tier to be self-contained and autonomous as well.
   /// </summary>
   /// <remarks>
   /// table:		QuizAttempts
   /// class:		QuizAttemptsEntity
   ///</remarks>
   public class QuizAttemptsEntity:QuizAttempts
	{
      /// <summary>
      /// Both constructors only forward to the base class; the int overload passes quizAttemptID on
      /// unchanged.
      /// </summary>
      public QuizAttemptsEntity() : base() {}
      public QuizAttemptsEntity(int quizAttemptID): base(quizAttemptID){}
	}
}

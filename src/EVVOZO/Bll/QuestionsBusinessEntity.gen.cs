using EVVOZO.Dal;
using EVVOZO.Bll;

namespace EVVOZO.Bll {
	/// <summary>
	/// This class is the customizable version of that represents the business entity and allows to custom properties and methods
	/// You can override base methods
	/// </summary>
    public class QuestionsEntity : EVVOZO.Dal.Questions {
	    /// <summary>
	    /// Passes the key straight to the Dal.Questions constructor and adds nothing of its own.
	    /// </summary>
	    public QuestionsEntity(int questionID) : base(questionID) {
	    }

/// <summary>
/// Creates a new Business Entity
/// </summary>
            public QuestionsEntity() {
            }

    } //end of class
} //end of namespace

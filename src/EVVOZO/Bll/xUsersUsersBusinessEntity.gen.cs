using System;
using EVVOZO.Dal;
using EVVOZO.Bll;

namespace EVVOZO.Bll {
	/// <summary>
	/// This class is the customizable version of that represents the business entity and allows to custom properties and methods
	/// You can override base methods
	/// </summary>
    public class xUsersUsersEntity : EVVOZO.Dal.xUsersUsers {
	    /// <summary>
	    /// The three key values go to the base constructor in the order child, parent, type; keep
	    /// that order when calling.
	    /// </summary>
	    public xUsersUsersEntity(int childUserID, int parentUserID, System.String type) : base(childUserID, parentUserID, type) {
	    }

/// <summary>
/// Creates a new Business Entity
/// </summary>
            public xUsersUsersEntity() {
            }

    } //end of class
} //end of namespace

/*
 * Passes both constructors to Groups: by ID loads that row, parameterless starts unsaved.
 */
using System;
using EVVOZO.Dal;

namespace EVVOZO.Bll
{
    public class GroupsEntity : Groups
    {
        public GroupsEntity(Int32 groupID)
            : base(groupID)
        {
        }

        public GroupsEntity()
            : base()
        {
        }
    }
}

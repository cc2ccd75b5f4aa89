/*
 * Represents a department as a group and manages the single link that ties it to a parent site.
 * Reading site loads that link from xGroupsGroupsEntity the first time it is needed. Assigning
 * site only records the new value and raises a flag. save then writes the group and, when the flag
 * is set, inserts or updates the link, logging the change, all inside one database transaction.
 */
using System;

namespace EVVOZO.Bll
{
    //<summary>
    //DepartmentEntity is used for storing information on Department
    public class DepartmentEntity : GroupsEntity
    {

        /// <summary>
        /// Cached parent site; it stays null until the site getter loads it or the setter assigns
        /// it.
        /// </summary>
        private SiteEntity _site;
        /// <summary>
        /// Raised only by the site setter and lowered by save after the link is written, so save
        /// leaves the link table alone unless a site was assigned.
        /// </summary>
        private Boolean _siteChanged = false;

        public DepartmentEntity(int departmentID)
            : base(departmentID)
        { }


        public DepartmentEntity()
            : base()
        { }


        public int departmentID
        {
            get { return groupID; }
        }

        public string departmentName
        {
            get { return groupName; }
        }

        public SiteEntity site
        {
            get
            {
                // The lookup runs once per instance. After that the cached value is returned, even
                // if the link row changes in the database.
                if (_site == null)
                {
                    xGroupsGroupsEntity xgg = new xGroupsGroupsEntity();
                    xgg.parentGroupTypeID = (int)enGroupTypes.site;
                    xgg.childGroupID = this.departmentID;
                    xgg.loadData();
                    // The site is built from whatever parentGroupID the link lookup left behind.
                    _site = new SiteEntity(xgg.parentGroupID);
                }
                return _site;
            }
            set
            {
                _site = value;
                _siteChanged = true;
            }
        }

        public void save()
        {
            DB.beginTransaction();

            try
            {
                // The group row is written first, inside the same transaction, so it is rolled
                // back too if writing the link fails.
                base.save();

                if (_siteChanged)
                {
                    xGroupsGroupsEntity xgg = new xGroupsGroupsEntity();
                    xgg.childGroupID = this.groupID;
                    xgg.parentGroupTypeID = (int)enGroupTypes.site;
                    xgg.loadData();
                    // A parentGroupID of 0 after loading means no site link exists yet, so a full
                    // row is filled in and inserted instead of updated.
                    if (xgg.parentGroupID == 0)
                    {
                        xgg.parentGroupID = this.site.groupID;
                        xgg.parentGroupTypeID = (int)enGroupTypes.site;
                        xgg.childGroupTypeID = (int)enGroupTypes.department;
                        xgg.childGroupID = this.groupID;
                        xgg.save();
                        LogEntity.addLogEntry(enLogActions.ASSIGN, enLogRelationships.PARENTGRPCHILDGRP, this.site.groupID, this.groupID);
                    }
                    else if (this.site.groupID != xgg.parentGroupID)
                    {
                        int oldParentGroupID = xgg.parentGroupID;
                        xgg.parentGroupID = this.site.groupID;
                        xgg.save();
                        // The unassign entry for the old site is logged before the assign entry
                        // for the new one.
                        LogEntity.addLogEntry(enLogActions.UNASSIGN, enLogRelationships.PARENTGRPCHILDGRP, oldParentGroupID, this.groupID);
                        LogEntity.addLogEntry(enLogActions.ASSIGN, enLogRelationships.PARENTGRPCHILDGRP, this.site.groupID, this.groupID);
                    }
                    // The flag is cleared only on success. If an exception is thrown, it stays
                    // raised, so a later save retries the link.
                    _siteChanged = false;
                }


                DB.commitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure rolls back both the group write and the link write before the
                // exception is rethrown.
                DB.rollbackTransaction();
                throw ex;
            }
        }


    }
}

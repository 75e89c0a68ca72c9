/*
 * Records one conflict found during an import: the conflict type, the incoming and existing object
 * info, the chosen resolution and an optional new name.
 */
using System;

namespace AutoMate.Constructs.v11
{
    public class ImportConflict
    {
        #region Fields (5) 

        /// <summary>
        /// NoConflict and Undefined are the starting values, so a new instance reports no conflict
        /// and no chosen resolution until they are set.
        /// </summary>
        private ImportConflictType m_ConflictType = ImportConflictType.NoConflict;

        /// <summary>
        /// Both object infos start null and stay null until assigned, so readers must check them
        /// before use.
        /// </summary>
        private AutomationObjectInfoConstruct m_ImportedObjectInfo = null;
        private AutomationObjectInfoConstruct m_ExistingObjectInfo = null;
        
        private ConflictResolutionType m_ResolutionType = ConflictResolutionType.Undefined;
        /// <summary>
        /// Starts empty; nothing here requires it to be set for any resolution type.
        /// </summary>
        private string m_NewName = String.Empty;

        #endregion Fields 

        #region Properties (5) 

        public ImportConflictType ConflictType
        {
            get { return m_ConflictType; }
            set { m_ConflictType = value; }
        }

        public AutomationObjectInfoConstruct ImportedObjectInfo
        {
            get { return m_ImportedObjectInfo; }
            set { m_ImportedObjectInfo = value; }
        }

        public AutomationObjectInfoConstruct ExistingObjectInfo
        {
            get { return m_ExistingObjectInfo; }
            set { m_ExistingObjectInfo = value; }
        }

        public ConflictResolutionType ResolutionType
        {
            get { return m_ResolutionType; }
            set { m_ResolutionType = value; }
        }

        public string NewName
        {
            get { return m_NewName; }
            set { m_NewName = value; }
        }
        #endregion Properties 
    }
}

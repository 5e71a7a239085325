using System;

namespace WorkforceUpgrade.DLL.Plugins.DataObjects
{
    public class SecurityGroup
    {
        #region Instance Variables

        private Guid id = System.Guid.Empty;									
        private String description = String.Empty;							
        private Byte[] accessFlag = new Byte[128]; 
        private Boolean doesManageSecurity = false;							
        private Boolean doesManageSystemStructure = false;							
        private Boolean doesManageFinancials = false;							
        private Int32 updateNumber = 0;							

        // Roster Security variables
        private Boolean viewRosterFin = false;
        private Boolean rosterCreate = false;	
        private Boolean shiftCreate = false;	
        private Boolean templateCreate = false;	
        private Boolean sourceNew = false;	
        private Boolean sourceShift = false;	
        private Boolean sourceTemplate = false;
        private Boolean sourceExisting = false;

        #endregion

        #region Public Properties


        public SecurityGroup() : this(System.Guid.Empty, String.Empty)
        {
        }

        public SecurityGroup(Guid id, String description)
        {
            this.Id = id;
            this.Description = description;
        }

        /// <summary>
        /// Gets/Sets The Id of Security Group.
        /// </summary>
        public Guid Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }
        
        /// <summary>
        /// Gets/Sets the Access Flag
        /// </summary>
        public Byte[] AccessFlag
        {
            get
            {
                return accessFlag;
            }

            set
            {
                accessFlag = value;
            }
        }


        public Boolean HasAccessTo(SecurityFlag flag)
        {
            int row = ((int)flag) / 8;
            int index = ((int)flag) % 8;

            return ((accessFlag[row] & ((int)Math.Truncate(Math.Pow(2, index)))) > 0);
        }

        public void SetAccess(SecurityFlag flag, bool state)
        {
            Int32 row = ((Int32)flag) / 8;
            Int32 index = ((Int32)flag) % 8;

            if (state)
                accessFlag[row] |= Convert.ToByte(Math.Truncate(Math.Pow(2, index)));
            else
            {
                byte b = Convert.ToByte(Math.Truncate(Math.Pow(2, index)));
                accessFlag[row] &= (byte)~b;
            }
        }

        public void SetAccess(Int32 flag, Boolean state)
        {
            Int32 row = flag / 8;
            Int32 index = flag % 8;

            if (state)
                accessFlag[row] |= Convert.ToByte(Math.Truncate(Math.Pow(2, index)));
            else
            {
                byte b = Convert.ToByte(Math.Truncate(Math.Pow(2, index)));
                accessFlag[row] &= (byte)~b;
            }
        }


        /// <summary>
        /// Gets/Sets The Description of the Group.
        /// </summary>
        public String Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Gets/Sets The True/False value indicating if User has the security rights to amend security settings.
        /// </summary>
        public Boolean DoesManageSecurity
        {
            get
            {
                return doesManageSecurity;
            }

            set
            {
                doesManageSecurity = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if user has security rights to manage structural aspects of the system. Ie. Site Settings, Publication Dates, etc.
        /// </summary>
        public Boolean DoesManageSystemStructure
        {
            get
            {
                return doesManageSystemStructure;
            }

            set
            {
                doesManageSystemStructure = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user has security rights to manage the financial aspects of the system. Ie. Payroll exports, pay rates, links, etc.
        /// </summary>
        public Boolean DoesManageFinancials
        {
            get
            {
                return doesManageFinancials;
            }

            set
            {
                doesManageFinancials = value;
            }
        }

        /// <summary>
        /// Gets/Sets the number of times the Security Group has been updated.
        /// </summary>
        public Int32 UpdateNumber
        {
            get
            {
                return updateNumber;
            }

            set
            {
                updateNumber = value;
            }
        }

        /// <summary>
        /// Gets/Sets The True/False value indicating if the User has the rights to view roster financials
        /// </summary>
        public Boolean ViewRosterFinancials
        {
            get
            {
                return viewRosterFin;
            }

            set
            {
                viewRosterFin = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create rosters
        /// </summary>
        public Boolean CanCreateRosters
        {
            get
            {
                return rosterCreate;
            }

            set
            {
                rosterCreate = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create Shifts
        /// </summary>
        public Boolean CanCreateShifts
        {
            get
            {
                return shiftCreate;
            }

            set
            {
                shiftCreate = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create templates
        /// </summary>
        public Boolean CanCreateTemplates
        {
            get
            {
                return templateCreate;
            }

            set
            {
                templateCreate = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create a roster from a new roster
        /// </summary>
        public Boolean CanCreateFromNew
        {
            get
            {
                return sourceNew;
            }

            set
            {
                sourceNew = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create a roster from a shift
        /// </summary>
        public Boolean CanCreateFromShift
        {
            get
            {
                return sourceShift;
            }

            set
            {
                sourceShift = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create a roster from a template
        /// </summary>
        public Boolean CanCreateFromTemplate
        {
            get
            {
                return sourceTemplate;
            }

            set
            {
                sourceTemplate = value;
            }
        }

        /// <summary>
        /// Gets/Sets the True/False value indicating if the user can create a roster from an existing roster
        /// </summary>
        public Boolean CanCreateFromExisting
        {
            get
            {
                return sourceExisting;
            }

            set
            {
                sourceExisting = value;
            }
        }

        #endregion
    }
}

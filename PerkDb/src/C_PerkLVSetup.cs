using System;

#region Setup Namespace
namespace PerkDb
{
    #region C_LViewSetup

    /// <summary>
    /// Class C_LViewSetup
    /// </summary>
    public class C_PerkLVSetup
    {

        /// <summary>
        /// Parent table; every width, alias and bound check below reads the parent's field maps.
        /// </summary>
        private Perk Perk;
        protected int a_lvwWidth = 80;
        protected int a_lvwMax = 0;
        /// <summary>
        /// -1 means no break field is set; the SkipFieldIsBlank setter checks only the upper bound,
        /// so -1 stays valid.
        /// </summary>
        protected int a_lvwSkipFieldBlank = -1;
        // \s Are we showing the listview
        protected bool a_UsePerkListview = true;

        // \s ForbidResize does not allow the user to attempt resizing the columns
        protected bool a_ForbidResize = false;
        // \s NoResize does not allow resize - the initial gag line
        protected bool a_NoResize = false;

        /// <summary>
        /// Read by long-running list view work; the caller sets it to ask for a stop.
        /// </summary>
        protected bool a_CancelRequest = false;
        /// <summary>
        /// Default of 500, kept as a plain number; this class places no range on it.
        /// </summary>
        protected int a_CancelIncrement = 500;

        /// <summary>
        /// LViewSetup Constructor
        /// </summary>
        public C_PerkLVSetup(Perk Parent)
        {
            this.Perk = Parent;
        }


        /// <summary>
        /// Cancels the request.
        /// </summary>
        /// <value><c>true</c> if [cancel request]; otherwise, <c>false</c>.</value>
        public bool CancelRequest
        {
            get
            {
                { return (this.a_CancelRequest); };
            }
            set
            {
                this.a_CancelRequest = value;
            }
        }


        /// <summary>
        /// Gets or sets the cancel increment.
        /// </summary>
        /// <value>The cancel increment.</value>
        public int CancelIncrement
        {
            get
            {
                { return (this.a_CancelIncrement); };
            }
            set
            {
                this.a_CancelIncrement = value;
            }
        }
        /// <summary>
        /// Gets or sets the width of the default.
        /// </summary>
        /// <value>The width of the default.</value>
        public int DefaultWidth
        {
            get
            {
                { return (this.a_lvwWidth); };
            }
            set
            {
                // Runs the parent's list view setup check, tagged with this property's path,
                // before any width changes.
                this.Perk.ListView.CheckListViewSetup("Perk.ListView.Setup.DefaultWidth", true);
                this.a_lvwWidth = value;
                // Overwrites every column width already defined, so widths set earlier with
                // SetColumnWidth are lost; fields added later pick up the new value when they are
                // added.
                for (int i = 0; i <= this.Perk._Setup.FieldMaps.lvwSize.Count - 1; i++)
                {
                    this.Perk._Setup.FieldMaps.lvwSize[i] = value;
                };
            }
        }


        // \s
        // \s Sets the maximum records to allow in the virtual listview.
        // \s
        /// <summary>
        /// Gets or sets the max records.
        /// </summary>
        /// <value>The max records.</value>
        public int MaxRecords
        {
            get
            {
                { return (this.a_lvwMax); };
            }
            set
            {
                // Runs the same setup check before the row limit changes; the value itself is
                // stored unchecked.
                this.Perk.ListView.CheckListViewSetup("Perk.ListView.Setup.MaxRecords", true);
                this.a_lvwMax = value;
            }
        }


        // \s
        // \s Sets the field number that tells us to quit adding data to the listview
        // \s We also end the reading of the database at this place.  This flag normally causes
        // \s the reading of a database till the flag field is blank
        // \s
        public int SkipFieldIsBlank
        {
            get
            {
                { return (this.a_lvwSkipFieldBlank); };
            }
            set
            {
                // Runs the setup check before the break field changes.
                this.Perk.ListView.CheckListViewSetup("Perk.ListView.Setup.SkipFieldIsBlank", true);
                // Only the upper bound is tested against the field count, so -1 and other
                // negatives pass here; FieldMap exists only after Setup_Close.
                if (value > (this.Perk._Setup.FieldMap.DbFields.Count - 1))
                    throw new System.InvalidOperationException("listview break field can not exceed field size - field specified:" + value.ToString() + this.Perk._Vars.PerkFieldOutOfBounds);
                this.a_lvwSkipFieldBlank = value;
            }
        }


        // \s
        // \s Do we want the users to be able to mess around with the listview by allowing
        // \s them to select a column and resize it.  Useful in Perk.Util.FileSelect.  Allows
        // \s the user to pick more columns.
        // \s
        public bool ForbidResize
        {
            get
            {
                // Even reading this flag runs the setup check.
                this.Perk.ListView.CheckListViewSetup("Perk.ListView.Setup.ForbidResize", true);
                return this.a_ForbidResize;
            }
            set
            {
                // Runs the setup check before the flag changes.
                this.Perk.ListView.CheckListViewSetup("Perk.ListView.Setup.ForbidResize", true);
                this.a_ForbidResize = value;
            }
        }




        // \s
        // \s Sets the specified column's (field index) width for the listview
        public void SetColumnWidth(int fieldEnumParm, int value)
        {
            // The handling flag is raised for the write and lowered after it; if the range check
            // throws, the lower step never runs.
            this.Perk.ListView.PerkHandlingEvent = true;
            // The bound comes from FieldMap, which is assigned only in Setp_Close, so this call
            // needs a closed setup.
            if (fieldEnumParm > (this.Perk._Setup.FieldMap.DbFields.Count - 1))
                throw new System.InvalidOperationException("listview column width range error: cannot exceed field maximum:" + fieldEnumParm.ToString() + this.Perk._Vars.PerkFieldOutOfBounds);
            // lvwSize has one entry per field, added in Setp_AddField, so a valid field number is
            // a valid list index.
            this.Perk._Setup.FieldMaps.lvwSize[fieldEnumParm] = value;
            this.Perk.ListView.PerkHandlingEvent = false;
        }

        /// <summary>
        /// Cols the alias get.
        /// </summary>
        /// <param name="fieldEnumParm">The field enum parm.</param>
        /// <returns>System.String.</returns>
        public string ColAliasGet(int fieldEnumParm)
        {
            // Same upper-bound test as SetColumnWidth; a negative index reaches the ArrayList,
            // which throws.
            if (fieldEnumParm > (this.Perk._Setup.FieldMap.DbFields.Count - 1))
                throw new System.InvalidOperationException("listview column width range error: cannot exceed field maximum:" + fieldEnumParm.ToString() + this.Perk._Vars.PerkFieldOutOfBounds);
            // An empty alias means the field name is used as the column caption.
            return (this.Perk._Setup.FieldMaps.lvwAlias[fieldEnumParm].ToString());
        }



        // Sets the specified column's (field index) ALIAS name for the listview.  If the value
        // is blank then we use the assigned field name as the column's name.
        /// <summary>
        /// Cols the alias set.
        /// </summary>
        /// <param name="fieldEnumParm">The field enum parm.</param>
        /// <param name="colAliasName">Name of the col alias.</param>
        public void ColAliasSet(int fieldEnumParm, string colAliasName)
        {
            // Field numbers above the last field are rejected before the alias list is touched.
            if (fieldEnumParm > (this.Perk._Setup.FieldMap.DbFields.Count - 1))
                throw new System.InvalidOperationException("listview column width range error: cannot exceed field maximum:" + fieldEnumParm.ToString() + this.Perk._Vars.PerkFieldOutOfBounds);
            // Pass an empty string to fall back to the field name.
            this.Perk._Setup.FieldMaps.lvwAlias[fieldEnumParm] = colAliasName;
        }
    }
    #endregion
}

#endregion

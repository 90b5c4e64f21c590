using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PerkDb
{
    /// <summary>
    /// Sorts ListView rows by the text of the clicked column, comparing it as a number, money,
    /// decimal, date or text according to the field map's data type.
    /// </summary>
    [ComVisible(false)]
    public class _lvwColumnSorter : IComparer
    {
        private int m_columnIndex;
        private SortOrder m_sortOrder;
        internal ListView m_Listview;
        private Perk Perk;
        private Perk_Vars.EDataType m_FieldType;


        /**
		 * Class constructor.  Initializes various elements
		 */
        internal _lvwColumnSorter(Perk pPerk)
        {
            // Initialize the sort order to 'none'
            m_sortOrder = SortOrder.None;
            Perk = pPerk;
        }

        /**
		 * Class constructor.  Initializes various elements
		 */
        public _lvwColumnSorter(int column, SortOrder order)
        {
            // Initialize the sort column
            m_columnIndex = column;

            // Initialize the sort order
            m_sortOrder = order;
        }

        /// <summary>
        /// Handles a column header click: reads the column's data type from the field map, sorts
        /// the rows, then flips the header's order. Columns that are not typed headers are sorted
        /// with the existing sorter state.
        /// </summary>
        internal void LvwColumnClick(Object sender, ColumnClickEventArgs e)
        {
            // Save which column the user clicked on
            m_columnIndex = e.Column;

            // cast the column header so that we can sort the appropriate data type
            _TypedListViewColumnHeader columnheader = null;
            if (m_Listview.Columns[m_columnIndex] is _TypedListViewColumnHeader)
            {
                // retrieve our column header from the list view
                columnheader = (_TypedListViewColumnHeader)m_Listview.Columns[m_columnIndex];

                // Columns with no entry in the field map are left unsorted.
                if (m_columnIndex >= Perk._Setup.FieldMap.DbFields.Count)
                    return;

                // Save  column type attribute: the per-list override type, unless it is NotDefined
                if (Convert.ToInt32(Perk._Setup.FieldMaps.FieldLVWOverrideType[m_columnIndex]) == (int)Perk_Vars.EDataType.NotDefined)
                {
                    m_FieldType = (Perk_Vars.EDataType)Perk._Setup.FieldMaps.DataType[m_columnIndex];
                }
                else
                {
                    m_FieldType = (Perk_Vars.EDataType)Perk._Setup.FieldMaps.FieldLVWOverrideType[m_columnIndex];
                }

                // Save the order state
                m_sortOrder = columnheader.SortOrder;
                // The header's current order is used for this click and then flipped for the next
                // one. Headers start as Descending, so the first click sorts descending.
                if (m_sortOrder != SortOrder.None)
                {
                    // if list hasn't been sorted yet, initialize listViewItemSorter with the
                    // appropriate methods for comparing elements
                    if (m_Listview.ListViewItemSorter == null)
                    {
                        // Setting ListViewItemSorter makes the ListView sort at once, so no Sort
                        // call is needed on the first click.
                        m_Listview.ListViewItemSorter = this;
                    }
                    else
                    {
                        // Perform the sort
                        m_Listview.Sort();
                    }

                    // toggle the sort order on user selecting the column header again.
                    columnheader.SortOrder = ToggleSort(m_sortOrder);
                }
            }
            else
            {
                m_Listview.Sort();
            }
            // The index is kept, so any later sort of the list, such as one raised when items
            // change, compares the clicked column.
        }

        /// <summary>
        /// Descending becomes Ascending. Ascending and None both become Descending.
        /// </summary>
        internal SortOrder ToggleSort(SortOrder sort)
        {
            SortOrder sortResult = SortOrder.Descending;
            if (sort == SortOrder.Descending)
            {
                sortResult = SortOrder.Ascending;
            }
            return sortResult;
        }

        #region Implement a sorter based upon column parameters
        /// <summary>
        /// this comparer is used to sort the listview items based upon column parameters clicked.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(object x, object y)
        {
            // Compares two ListViewItems by the text in the current column. Numbers and dates are
            // parsed first, so "10" sorts after "9" instead of before it.
            int compareResult = -1;
            try
            {
                compareResult = 0;
                // A row with fewer subitems than the column shows it blank and compares it so.
                string xValue = m_columnIndex < ((ListViewItem)x).SubItems.Count ? ((ListViewItem)x).SubItems[m_columnIndex].Text : String.Empty;
                string yValue = m_columnIndex < ((ListViewItem)y).SubItems.Count ? ((ListViewItem)y).SubItems[m_columnIndex].Text : String.Empty;
                Perk_Vars.EDataType DataType = m_FieldType;

                // did user select a numeric value stored as text?
                switch (DataType)
                {
                    case Perk_Vars.EDataType.Currency:
                    case Perk_Vars.EDataType.Numeric:
                    case Perk_Vars.EDataType.Decimal_:
                    case Perk_Vars.EDataType.Double_:
                        {
                            Double doubleValue = 0;
                            // A value that is not a number becomes "0". A failed TryParse sets
                            // outValue to 0, so both "abc" and "" compare as 0.
                            if (!Double.TryParse(xValue, out doubleValue))
                            {
                                Double outValue;
                                Double.TryParse(xValue, out outValue);
                                xValue = String.IsNullOrEmpty(xValue) ? 0.ToString() : outValue.ToString();
                            }
                            if (!Double.TryParse(yValue, out doubleValue))
                            {
                                Double outValue;
                                Double.TryParse(yValue, out outValue);
                                yValue = String.IsNullOrEmpty(yValue) ? 0.ToString() : outValue.ToString();

                            }
                        };
                        break;
                    case Perk_Vars.EDataType.DateTime:
                    case Perk_Vars.EDataType.DateOnly:
                    case Perk_Vars.EDataType.TimeOnly:
                        {
                            // values that are not dates are compared as text
                            DateTime dateValue;
                            if (!DateTime.TryParse(xValue, out dateValue))
                            {
                                // If either side is not a date, both are compared as plain text,
                                // so the two values are never mixed across types.
                                DataType = Perk_Vars.EDataType.Text;
                            }
                            if (!DateTime.TryParse(yValue, out dateValue))
                            {
                                DataType = Perk_Vars.EDataType.Text;
                            }
                        };
                        break;
                    default:
                        break;
                }

                switch (DataType)
                {
                    case Perk_Vars.EDataType.Numeric:
                        // Compared as Double, as parsed above, so a value such as "1.5" sorts too.
                        compareResult = Convert.ToDouble(xValue).CompareTo(Convert.ToDouble(yValue));
                        break;
                    case Perk_Vars.EDataType.Currency:
                        compareResult = Convert.ToDecimal(xValue).CompareTo(Convert.ToDecimal(yValue));
                        break;
                    case Perk_Vars.EDataType.Decimal_:
                        compareResult = Convert.ToDecimal(xValue).CompareTo(Convert.ToDecimal(yValue));
                        break;
                    case Perk_Vars.EDataType.Double_:
                        compareResult = Convert.ToDouble(xValue).CompareTo(Convert.ToDouble(yValue));
                        break;

                    case Perk_Vars.EDataType.DateOnly:
                        compareResult = Convert.ToDateTime(xValue).CompareTo(Convert.ToDateTime(yValue));
                        break;
                    case Perk_Vars.EDataType.DateTime:
                    case Perk_Vars.EDataType.TimeOnly:
                        compareResult = Convert.ToDateTime(xValue).CompareTo(Convert.ToDateTime(yValue));
                        break;

                    default:
                        compareResult = xValue.CompareTo(yValue);
                        // A first character with a code of 128 or more reverses the text result.
                        // For "é" against "a" the ordinal result is negated, so "é" sorts before
                        // "a".
                        if (!string.IsNullOrEmpty(xValue) && (Convert.ToChar(xValue.Substring(0, 1)) >= 128))
                        {
                            compareResult = -compareResult;
                        }
                        else if (!string.IsNullOrEmpty(yValue) && (Convert.ToChar(yValue.Substring(0, 1)) >= 128))
                        {
                            compareResult = -compareResult;
                        }
                        break;
                }
                // Descending order is applied last, so every comparison above is written as
                // ascending.
                if (m_sortOrder == SortOrder.Descending)
                    compareResult = -compareResult;

                return compareResult;
            }
            catch
            {
                // Any conversion failure yields -1, meaning x sorts before y.
                compareResult = -1;
            }
            return compareResult;
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        internal int SortColumn
        {
            set
            {
                m_columnIndex = value;
            }
            get
            {
                return m_columnIndex;
            }
        }
        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        internal SortOrder Order
        {
            set
            {
                m_sortOrder = value;
            }
            get
            {
                return m_sortOrder;
            }
        }
        #endregion
    }

    #region TypedListViewColumnHeader


    /// <summary>
    /// custom implementation of ColumnHeader with an additional SortOrder property
    /// </summary>
    internal class _TypedListViewColumnHeader : System.Windows.Forms.ColumnHeader
    {
        /// <summary>
        /// Holds the order the next click on this header will sort by.
        /// </summary>
        private SortOrder m_SortOrder;
        
        /// <summary>
        /// class constructor - initializes the SortOrder property to Desceding
        /// </summary>
        internal _TypedListViewColumnHeader()
        {
            this.m_SortOrder = SortOrder.Descending;
        }

        /// <summary>
        /// Gets or Sets the SortOrder
        /// </summary>
        public SortOrder SortOrder
        {
            set
            {
                m_SortOrder = value;
            }
            get
            {
                return m_SortOrder;
            }
        }
    }
    #endregion
}

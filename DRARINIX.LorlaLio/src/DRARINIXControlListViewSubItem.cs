/*
 * A list view subitem that also carries a hosted control and a separate string value.
 * DRARINIXControlListView sets and clears GetControl when a control is added or removed.
 */
using System.Windows.Forms;

namespace DRARINIX.LorlaLio
{
	/// <summary>
	/// Summary description for DRARINIXControlListViewSubItem.
	/// </summary>
	public class DRARINIXControlListViewSubItem : ListViewItem.ListViewSubItem
	{
		System.Windows.Forms.Control m_control=null;
		/// <summary>
		/// Held apart from the subitem's displayed Text; the list view never reads or changes it.
		/// </summary>
		string	m_value="";

		public DRARINIXControlListViewSubItem()
		{
		}
		public Control GetControl
		{
			get
			{
				return m_control;
			}
			set
			{
				m_control= value;
			}
		}
		public string GetValue
		{
			get
			{
				return m_value;
			}
			set
			{
				m_value = value;
			}
		}
	}
}

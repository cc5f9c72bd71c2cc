/*
 * Shows headers as groups and each header's lines as that group's children. Each lookup maps a
 * position to a header string and uses that string as the dictionary key, so every header needs an
 * entry there. Rows are plain TextViews, reused when the list passes one back.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace JalteVex
{
    /// <summary>
    /// Headers as groups, each header's lines as its children; rows are plain text views.
    /// </summary>
    public class ExpandableListAdapter : BaseExpandableListAdapter
    {
        private Activity _context;
        private List<string> _listDataHeader;
        /// <summary>
        /// Keyed by header text, so repeated headers in the list share one child list.
        /// </summary>
        private Dictionary<string, List<string>> _listDataChild;

        public ExpandableListAdapter(Activity context, List<string> listDataHeader, Dictionary<string, List<string>> listChildData)
        {
            _context = context;
            _listDataHeader = listDataHeader;
            _listDataChild = listChildData;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            // Returns the string itself, through the string to Java.Lang.Object conversion.
            return _listDataChild[_listDataHeader[groupPosition]][childPosition];
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            // IDs are just positions, which is why HasStableIds returns false.
            return childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            return _listDataChild[_listDataHeader[groupPosition]].Count;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            // Reuses the recycled view when it is a TextView and makes a new one otherwise.
            TextView txtListChild = convertView as TextView ?? new TextView(_context);
            txtListChild.Text = _listDataChild[_listDataHeader[groupPosition]][childPosition];
            return txtListChild;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return _listDataHeader[groupPosition];
        }

        public override int GroupCount
        {
            get { return _listDataHeader.Count; }
        }

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            TextView lblListHeader = convertView as TextView ?? new TextView(_context);
            lblListHeader.Text = _listDataHeader[groupPosition];
            return lblListHeader;
        }

        public override bool HasStableIds
        {
            get { return false; }
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }
    }
}

/*
 * Plain data holders for a user-defined function: its ID, name, category, description, and its
 * arguments' names and types.
 */
using Hcl.Define;
using Hnc.Controls.Widgets;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Hcl.Dialog
{
    public class ArgumentInfo
    {
        public string m_Name { get; set; }
        public string m_Type { get; set; }
    }

    public class UserFunctionData
    {
        public int Id { get; set; }
        public string m_Name { get; set; }
        public int m_nCategory { get; set; }
        public string m_Description { get; set; }
        public List<ArgumentInfo> m_ArgumentInfos { get; set; }

        /// <summary>
        /// Only Id is set; the other properties stay null or 0 until assigned.
        /// </summary>
        public UserFunctionData(int id)
        {
            Id = id;
        }
    }
}

// Stand-in for the host engine's parameter sets (HncParameterSetModule): items kept by id in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace HncParameterSetModule
{
    public enum HncParameterType
    {
        Int = 2,
        UnsignedInt = 9,
        String = 13,
        ItemSet = 14,
        ItemArray = 15,
    }

    /// <summary>Values of the items that both sets and arrays hold, converted on read.</summary>
    public static partial class HncParameterValue
    {
        internal static long ToLong(object value)
        {
            if (value == null) return 0;
            if (value is string s)
            {
                long l;
                return long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l) ? l : 0;
            }
            if (value is double d) return (long)d;
            if (value is bool b) return b ? 1 : 0;
            return Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        internal static string Text(object value)
        {
            if (value == null) return null;
            if (value is string s) return s;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static double ToDouble(object value)
        {
            if (value == null) return 0;
            if (value is string s)
            {
                double d;
                return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
            }
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>A parameter set: typed items by id, nested sets and arrays.</summary>
    public partial class HncParameterSet : IDisposable
    {
        private readonly SortedDictionary<long, object> items = new SortedDictionary<long, object>();
        private int setId;

        public HncParameterSet(int setId)
        {
            this.setId = setId;
        }

        public HncParameterSet(uint setId) : this((int)setId)
        {
        }

        public int GetSetId() { return setId; }
        public int GetSetID() { return setId; }
        public int GetItemCount() { return items.Count; }
        public IEnumerable<long> ItemIds { get { return items.Keys; } }

        public bool ItemExist(long itemId) { return items.ContainsKey(itemId); }
        public object GetItem(long itemId) { object v; items.TryGetValue(itemId, out v); return v; }

        public int GetInt(long itemId) { return unchecked((int)HncParameterValue.ToLong(GetItem(itemId))); }
        public int GetUInt(long itemId) { return unchecked((int)HncParameterValue.ToLong(GetItem(itemId))); }
        public double GetDouble(long itemId) { return HncParameterValue.ToDouble(GetItem(itemId)); }
        public string GetString(long itemId) { return HncParameterValue.Text(GetItem(itemId)); }
        public HncParameterSet GetItemSet(long itemId) { return GetItem(itemId) as HncParameterSet; }
        public HncParameterArray GetItemArray(long itemId) { return GetItem(itemId) as HncParameterArray; }

        public void SetInt(long itemId, long value) { items[itemId] = unchecked((int)value); }
        public void SetInt(long itemId, int type, long value) { SetInt(itemId, value); }
        public void SetUInt(long itemId, long value) { items[itemId] = unchecked((uint)value); }
        public void SetUInt(long itemId, int type, long value) { SetUInt(itemId, value); }
        public void SetDouble(long itemId, double value) { items[itemId] = value; }
        public void SetDouble(long itemId, int type, double value) { SetDouble(itemId, value); }
        public void SetString(long itemId, string value) { items[itemId] = value; }
        public void SetString(long itemId, int type, string value) { SetString(itemId, value); }
        public void SetInt(long itemId, HncParameterType type, long value) { SetInt(itemId, value); }
        public void SetUInt(long itemId, HncParameterType type, long value) { SetUInt(itemId, value); }
        public void SetString(long itemId, HncParameterType type, string value) { SetString(itemId, value); }
        public void SetItemSet(long itemId, HncParameterSet value) { items[itemId] = value; }
        public void SetItemArray(long itemId, HncParameterArray value) { items[itemId] = value; }

        /// <summary>Stores a value as it is; nested sets and arrays are copied.</summary>
        public void SetItem(long itemId, object value) { items[itemId] = HncParameterArray.CloneValue(value); }

        public void RemoveItem(long itemId) { items.Remove(itemId); }

        /// <summary>Removes every item; a set id other than this set's removes only the nested sets of that id.</summary>
        public void RemoveAll(int removeSetId)
        {
            if (removeSetId == setId || removeSetId <= 0)
            {
                items.Clear();
                return;
            }
            foreach (var key in items.Where(i => (i.Value as HncParameterSet)?.setId == removeSetId).Select(i => i.Key).ToList())
                items.Remove(key);
        }

        /// <summary>Copies every item of the other set into this one, replacing those of the same id; a nested set
        /// that both hold is merged item by item (into a copy of this one's).</summary>
        public void Merge(HncParameterSet other)
        {
            if (other == null) return;
            foreach (var item in other.items)
            {
                var mine = GetItemSet(item.Key);
                if (mine != null && item.Value is HncParameterSet theirs)
                {
                    mine = mine.Clone();
                    mine.Merge(theirs);
                    items[item.Key] = mine;
                }
                else
                    items[item.Key] = HncParameterArray.CloneValue(item.Value);
            }
        }

        public HncParameterSet Clone()
        {
            var copy = new HncParameterSet(setId);
            copy.Merge(this);
            return copy;
        }

        public void Dispose()
        {
        }

        /// <summary>One line per item, nested sets and arrays indented.</summary>
        public string Dump(string indent = "  ")
        {
            var lines = new List<string>();
            foreach (var item in items)
            {
                if (item.Value is HncParameterSet nested)
                {
                    lines.Add(string.Format("{0}{1}: set {2}", indent, item.Key, nested.setId));
                    lines.Add(nested.Dump(indent + "  "));
                }
                else if (item.Value is HncParameterArray array)
                    lines.Add(string.Format("{0}{1}: [{2}]", indent, item.Key, array.Dump()));
                else
                    lines.Add(string.Format("{0}{1} = {2}", indent, item.Key, HncParameterValue.Text(item.Value)));
            }
            return string.Join(Environment.NewLine, lines.Where(l => l.Length > 0));
        }
    }

    /// <summary>An array of parameter values or sets.</summary>
    public partial class HncParameterArray : IDisposable
    {
        private readonly List<object> items;

        public HncParameterArray(int count)
        {
            items = new List<object>(new object[Math.Max(0, count)]);
        }

        public int GetCount() { return items.Count; }

        private object Get(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

        private void Put(int index, object value)
        {
            while (items.Count <= index) items.Add(null);
            items[index] = value;
        }

        public int GetInt(int index) { return unchecked((int)HncParameterValue.ToLong(Get(index))); }
        public int GetUInt(int index) { return unchecked((int)HncParameterValue.ToLong(Get(index))); }
        public double GetDouble(int index) { return HncParameterValue.ToDouble(Get(index)); }
        public string GetString(int index) { return HncParameterValue.Text(Get(index)); }
        public HncParameterSet GetItemSet(int index) { return Get(index) as HncParameterSet; }

        public void SetInt(int index, long value) { Put(index, unchecked((int)value)); }
        public void SetUInt(int index, long value) { Put(index, unchecked((uint)value)); }
        public void SetUInt(int index, int type, long value) { SetUInt(index, value); }
        public void SetDouble(int index, double value) { Put(index, value); }
        public void SetString(int index, string value) { Put(index, value); }
        public void SetItemSet(int index, HncParameterSet value) { Put(index, value); }

        public void Clear() { items.Clear(); }

        /// <summary>Grows or shrinks the array to this many items; new items are empty.</summary>
        public void SetCount(int count)
        {
            while (items.Count > count) items.RemoveAt(items.Count - 1);
            while (items.Count < count) items.Add(null);
        }

        public void Dispose()
        {
        }

        internal static object CloneValue(object value)
        {
            if (value is HncParameterSet set) return set.Clone();
            if (value is HncParameterArray array)
            {
                var copy = new HncParameterArray(0);
                foreach (var item in array.items) copy.items.Add(CloneValue(item));
                return copy;
            }
            return value;
        }

        internal string Dump()
        {
            return string.Join(", ", items.Select(i => i is HncParameterSet s ? "{" + s.Dump("").Replace(Environment.NewLine, "; ") + "}" : HncParameterValue.Text(i)));
        }
    }
}

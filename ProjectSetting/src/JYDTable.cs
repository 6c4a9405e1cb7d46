using System;
using System.Collections.Generic;

namespace ProjectSetting
{
    public class JYDTable
    {
        /// <summary>
        /// Flag read only by CalculateWidth; it starts false and is cleared whenever any column's
        /// Width is assigned.
        /// </summary>
        bool _needCalWidth;
        internal bool NeedCalWidth { set { _needCalWidth = value; } }

        /// <summary>
        /// 开始计算单元格宽度
        /// </summary>
        public void CalculateWidth()
        {
            // When the flag is false the method returns at once, so an explicit width on any
            // column stops later calculation for the whole table.
            if (!_needCalWidth) return;
        }

        public int[] Widths
        {
            get
            {
                // A new array is built on every read, in column order, so editing it does not
                // change the columns; for example, three untouched columns give {80, 80, 80}.
                int[] widths = new int[_columns.Count];
                for (int i = 0; i < _columns.Count; i++)
                {
                    widths[i] = _columns[i].Width;
                }

                return widths;
            }
        }


        /// <summary>
        /// Rows and columns are kept apart, and a row's values are matched to columns only by
        /// position, so each array passed to AddRow should follow the order of Columns.
        /// </summary>
        List<JYDRow> _rows = new List<JYDRow>();
        List<JYDColumn> _columns = new List<JYDColumn>();

        /// <summary>
        /// 数据
        /// </summary>
        public List<JYDRow> Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        /// <summary>
        /// 列
        /// </summary>
        public List<JYDColumn> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
        public JYDColumn AddColumn(string columnName)
        {
            // The column is appended, so its index equals the column count before the call;
            // duplicate names are accepted, but lookup by name finds only the first.
            JYDColumn col = new JYDColumn(this, columnName);
            _columns.Add(col);
            return col;
        }

        public JYDRow AddRow(object[] objs)
        {
            // The given array is stored as is, so later changes to it show through the row's
            // indexers.
            JYDRow jr = new JYDRow(this, objs);
            _rows.Add(jr);
            return jr;
        }

        public class JYDColumn
        {
            JYDTable _table;
            string _column = String.Empty;
            /// <summary>
            /// Default width in pixels for each new column.
            /// </summary>
            int _width = 80;
            JYDAlign _align;

            internal JYDColumn(JYDTable dt, string columName)
            {
                _table = dt;
                _column = columName;
            }
            /// <summary>
            /// 列名
            /// </summary>
            public string ColumnName
            {
                get { return _column; }
                set { _column = value; }
            }
            /// <summary>
            /// 宽度，单位为像素
            /// </summary>
            public int Width
            {
                get { return _width; }
                set
                {
                    _width = value;

                    // Assigning any width marks the whole table as not needing width calculation.
                    _table.NeedCalWidth = false;
                }
            }

            /// <summary>
            /// 对齐方式
            /// </summary>
            public JYDAlign Align
            {
                get { return _align; }
                set { _align = value; }
            }

            /// <summary>
            /// 标识该列的索引
            /// </summary>
            public int TheIdx
            {
                // The index is found by searching the table's column list on each read, so it
                // follows any reordering done through Columns, and it is -1 if the column is no
                // longer in that list.
                get { return _table.IndexOfColumn(this); }
            }
        }

        public class JYDRow
        {
            object[] _objects;
            JYDTable _table;

            internal JYDRow(JYDTable table, object[] objs)
            {
                _table = table;
                _objects = objs;
            }

            /// <summary>
            /// 返回第columName列的数据
            /// </summary>
            public object this[string columName]
            {
                get
                {
                    // The name is resolved to a position with an exact, case-sensitive match, and
                    // the stored array is read at that position.
                    return _objects[_table.IndexOfColumn(columName)];
                }
            }

            /// <summary>
            /// 返回col那一列的数据
            /// </summary>
            public object this[JYDColumn col]
            {
                get
                {
                    return _objects[_table.IndexOfColumn(col)];
                }
            }

        }
        public enum JYDAlign
        {
            LEFT, RIGHT, CETNERs
        }

        /// <summary>
        /// 获取列columnName在列集合中的索引
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        internal int IndexOfColumn(string columnName)
        {
            // A linear scan returns the position of the first column whose name matches exactly,
            // or -1 when none does, including when the table has no columns.
            int idx = 0;
            foreach (JYDColumn col in _columns)
            {
                if (col.ColumnName == columnName)
                {
                    return idx;
                }

                idx++;
            }

            return -1;
        }

        internal int IndexOfColumn(JYDColumn col)
        {
            // List.IndexOf uses default equality, which for this class means the same column
            // instance.
            return _columns.IndexOf(col);
        }

        /// <summary>
        /// 计算出所有列的总宽度
        /// </summary>
        public int TotalWidth
        {
            get
            {
                // Sums the current widths, so columns of 80, 120 and 80 give 280, and an empty
                // table gives 0.
                int ret = 0;
                foreach (JYDColumn col in _columns)
                {
                    ret += col.Width;

                }

                return ret;
            }
        }
    }
}

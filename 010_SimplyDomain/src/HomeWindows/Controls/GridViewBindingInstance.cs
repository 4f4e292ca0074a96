/*
 * Exposes the visibility of the first four columns of a GridViewInfo as bool properties, each the
 * inverse of that column's Hidden flag, so column settings can refer to them through
 * VisiblePropertyName. Each setter changes the shared GridViewInfo directly and wraps the change
 * in the base class's PrePropertySet and PostPropertySet calls.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Support;

namespace Simply.Domain.HomeWindows.Controls {
    public class GridViewBindingInstance : ValidatingComponent {
        /// <summary>
        /// This is the same GridViewInfo that holds this instance, so changes made here alter its
        /// columns directly.
        /// </summary>
        private GridViewInfo m_gridInfo;

        public GridViewBindingInstance(GridViewInfo gridInfo) {
            m_gridInfo = gridInfo;
        }

        public bool ColumnVisible0 {
            get {
                // Reading or setting ColumnVisibleN requires ColumnList to hold at least N+1
                // columns, because the List indexer throws otherwise.
                return !m_gridInfo.ColumnList[0].Hidden;
            }
            set {
                // Hidden equal to value means the visible state differs from the request; for
                // example, Hidden false and value false means the column is hidden. When the two
                // already agree, nothing happens.
                if (m_gridInfo.ColumnList[0].Hidden == value) {
                    PrePropertySet("ColumnVisible0", this.ColumnVisible0, !value);
                    try {
                        m_gridInfo.ColumnList[0].Hidden = !value;
                    }
                    finally {
                        // PostPropertySet runs in finally, so it is paired with PrePropertySet
                        // even if the assignment throws.
                        PostPropertySet("ColumnVisible0", !value);
                    }
                }
            }
        }

        public bool ColumnVisible1 {
            get {
                return !m_gridInfo.ColumnList[1].Hidden;
            }
            set {
                if (m_gridInfo.ColumnList[1].Hidden == value) {
                    PrePropertySet("ColumnVisible1", this.ColumnVisible1, !value);
                    try {
                        m_gridInfo.ColumnList[1].Hidden = !value;
                    }
                    finally {
                        PostPropertySet("ColumnVisible1", !value);
                    }
                }
            }
        }

        public bool ColumnVisible2 {
            get {
                return !m_gridInfo.ColumnList[2].Hidden;
            }
            set {
                if (m_gridInfo.ColumnList[2].Hidden == value) {
                    PrePropertySet("ColumnVisible2", this.ColumnVisible2, !value);
                    try {
                        m_gridInfo.ColumnList[2].Hidden = !value;
                    }
                    finally {
                        PostPropertySet("ColumnVisible2", !value);
                    }
                }
            }
        }

        public bool ColumnVisible3 {
            get {
                return !m_gridInfo.ColumnList[3].Hidden;
            }
            set {
                if (m_gridInfo.ColumnList[3].Hidden == value) {
                    PrePropertySet("ColumnVisible3", this.ColumnVisible3, !value);
                    try {
                        m_gridInfo.ColumnList[3].Hidden = !value;
                    }
                    finally {
                        PostPropertySet("ColumnVisible3", !value);
                    }
                }
            }
        }

        /// <summary>
        /// The clone wraps the same GridViewInfo, so it reads and changes the same columns as the
        /// original.
        /// </summary>
        public override object Clone() {
            return new GridViewBindingInstance(m_gridInfo);
        }
    }
}

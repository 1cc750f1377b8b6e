/*
 * Holds what a breadcrumb item needs to return to a content page, plus an optional grid view and
 * row handle whose focus can be restored.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Oracle.UIA {

    public class BreadcrumbTag {
        public object Tag;

        public UIAControl ContentPage;
        public GridView FocusGridView;
        public int FocusRowHandle;
        public BreadCrumbItemSourceType ItemSourceType;

        public BreadcrumbTag(UIAControl aContentPage, Object aTag = null, BreadCrumbItemSourceType aItemSourceType = default(BreadCrumbItemSourceType)) {
            Tag = aTag;
            ContentPage = aContentPage;
            ItemSourceType = aItemSourceType;
        }

        /// <summary>
        /// Focus is restored only once a caller assigns FocusGridView, since the constructor leaves
        /// it null.
        /// </summary>
        public bool HasToRestoreFocus() {
            return FocusGridView != null;
        }
    }
}

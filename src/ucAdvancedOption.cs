/*
 * Edits an AdvancedOption object through spin, check, combo and track-bar controls. Set binds the
 * object, creating and defaulting one when null, and loads its fields into the controls while
 * UserChanging is false, so those loads write nothing back. After that, each edit runs
 * EditValueChanged, which copies every control value into the bound object, sets two fixed fields
 * and raises OnEditValueChanged. The bitmap choice decides whether the degree track bar and its
 * two percentage labels are shown.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucAdvancedOption : BaseXtraUserControl
    {
        #region Event & Field

        /// <summary>
        /// Converts track-bar units (0 to 4) to percent. A stored 60 loads as 60/25 = 2 by integer
        /// division and is written back as 50.
        /// </summary>
        private const int BITMAP_TRACK_STEP = 25;

        /// <summary>
        /// Target of all writes; when null, EditValueChanged only refreshes the labels.
        /// </summary>
        private AdvancedOption FAdvancedOption;

        /// <summary>
        /// While false, control changes do not write to FAdvancedOption. Otherwise, loading one
        /// control in Set would write the other controls' stale values over fields not yet loaded.
        /// </summary>
        bool UserChanging = true;

        // Defect - SCG00263491 
        // Event: Transfer value to next activity if there is value changed
        public event EventHandler OnEditValueChanged;

        #endregion

        /// Constructor
        public ucAdvancedOption()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                InitBitmap();
                // These parameter bounds replace the 1 to 99 range set in the designer.
                spnEdtCompositeColumn.Properties.MinValue = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.MIN_COMPOSITE_COLUMN_NUM);
                spnEdtCompositeColumn.Properties.MaxValue = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.MAX_COMPOSITE_COLUMN_NUM);

                spnEdtNumIndex.Properties.MinValue = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.MIN_NUM_OF_RECOMMENDED_INDEXES);
                spnEdtNumIndex.Properties.MaxValue = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.MAX_NUM_OF_RECOMMENDED_INDEXES);
                EnDisable();
            }
        }

        /// Clear()
        public void Clear()
        {
            // After this, edits stop updating any object until Set binds one again.
            FAdvancedOption = null;
        }

        /// Default()
        public void Default()
        {
            spnEdtCompositeColumn.Value = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DEFAULT_COMPOSITE_COLUMN_NUM);
            spnEdtNumIndex.Value = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DEFAULT_NUM_OF_RECOMMENDED_INDEX);
            checkEditFunctionIndex.Checked = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.DEFAULT_FUNCTIONAL_INDEX);
            imageComboBoxEditBitmap.EditValue = UIAString.ToBitmapProbabilityType(TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.IE_DEFAULT_AUTO_ANALYZER_BITMAP_DETECT));
            // The percent parameter becomes track units by integer division, so 75 gives 3.
            trackBarControlDegree.Value = TConnectionManager.GetIntParameterValue(TParaBase.ParameterKey.DW_DEGREE_PERCENT) / BITMAP_TRACK_STEP;
        }

        private void InitBitmap()
        {
            // Item values are enum members, so EditValue holds a BitmapProbabilityType that
            // EnDisable and EditValueChanged cast.
            imageComboBoxEditBitmap.Properties.Items.Add(new ImageComboBoxItem(UIAString.Z_Bitmap_Desc_Autodetect, BitmapProbabilityType.Auto));
            imageComboBoxEditBitmap.Properties.Items.Add(new ImageComboBoxItem(UIAString.Z_Bitmap_Desc_Userdefined, BitmapProbabilityType.User));
            imageComboBoxEditBitmap.Properties.Items.Add(new ImageComboBoxItem(UIAString.Z_Bitmap_Desc_NoBitmapDoNotRecommendAnyBitmapIndexesForMe, BitmapProbabilityType.NoBitmap));
        }

        #region Event

        private void chkEdtLimitCompositeColumn_CheckedChanged(object sender, EventArgs e)
        {
            EnDisable();
        }

        private void chkEdtLimitNumIndex_CheckedChanged(object sender, EventArgs e)
        {
            EnDisable();
        }

        private void EnDisable()
        {
            // A value that is not a BitmapProbabilityType, such as null before any choice, hides
            // the degree controls.
            if (imageComboBoxEditBitmap.EditValue is BitmapProbabilityType)
            {
                if ((BitmapProbabilityType)imageComboBoxEditBitmap.EditValue == BitmapProbabilityType.User)
                {
                    lblDataWarehouse.Visible = lblOLTP.Visible = trackBarControlDegree.Visible = true;
                }
                else
                {
                    lblDataWarehouse.Visible = lblOLTP.Visible = trackBarControlDegree.Visible = false;
                }
            }
            else
            {
                lblDataWarehouse.Visible = lblOLTP.Visible = trackBarControlDegree.Visible = false;
            }
        }

        #endregion Event

        /// Set AdvancedOption
        public void Set(ref AdvancedOption aAdvancedOption)
        {
            UserChanging = false;
            // The new object is assigned through ref, so the caller receives the same instance
            // that this control edits.
            if (aAdvancedOption == null)
            {
                aAdvancedOption = new AdvancedOption();

                FAdvancedOption = aAdvancedOption;

                // Runs while UserChanging is false, so nothing is written. The single explicit
                // EditValueChanged call below then copies all the defaults into the new object at
                // once and raises the event.
                Default();

                //enable all ui control when event changing
                UserChanging = true;

                // defect SCG00265319 - use default value of control
                EditValueChanged(null, null);

                // Lowered again so the loads below do not write partial values back.
                UserChanging = false;
            }

            FAdvancedOption = aAdvancedOption;

            // DEFAULT_NUMBER marks an unset field, so the control keeps its current or default
            // value.
            if (FAdvancedOption.MaxLenCompositeIndex != TOracleCommon.DEFAULT_NUMBER)
            {
                spnEdtCompositeColumn.Value = FAdvancedOption.MaxLenCompositeIndex;
            }

            if (FAdvancedOption.MaxNumIndex != TOracleCommon.DEFAULT_NUMBER)
            {
                spnEdtNumIndex.Value = FAdvancedOption.MaxNumIndex;
            }

            checkEditFunctionIndex.Checked = FAdvancedOption.FunctionalIndex;
            imageComboBoxEditBitmap.EditValue = FAdvancedOption.BitmapProbabilityType;

            // The stored degree is loaded whatever the choice, so that an edit of another option
            // writes it back unchanged and User-defined shows it.
            if (FAdvancedOption.DWDegreePercent != TOracleCommon.DEFAULT_NUMBER)
            {
                // A stored 50 becomes track position 2.
                trackBarControlDegree.Value = FAdvancedOption.DWDegreePercent / BITMAP_TRACK_STEP;
            }

            //enable all ui control when event changing
            UserChanging = true;
            // Refreshes visibility for the loaded bitmap choice now that loading is finished.
            EnDisable();
        }

        private void imageComboBoxEditBitmap_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnDisable();
        }

        /// checkEditFunctionIndex_CheckedChanged
        private void checkEditFunctionIndex_CheckedChanged(object sender, EventArgs e)
        {
            // Defect - SCG00263491 
            // chaged when 
            // 1. fetched advanceoption which U have saved 
            // 2. click Add index
            // 3. save aggregation job again
            // so 'FAdvancedOption.FunctionalIndex' need be transfered value
            EditValueChanged(sender, e);
        }

        /// EditValueChanged
        private void EditValueChanged(object sender, EventArgs e)
        {
            if ((FAdvancedOption != null) && UserChanging)
            {
                FAdvancedOption.MaxLenCompositeIndex = (int)spnEdtCompositeColumn.Value;
                FAdvancedOption.MaxNumIndex = (int)spnEdtNumIndex.Value;
                FAdvancedOption.BitmapProbabilityType = (BitmapProbabilityType)imageComboBoxEditBitmap.EditValue;
                // Stored as percent again, so position 3 is saved as 75.
                FAdvancedOption.DWDegreePercent = trackBarControlDegree.Value * BITMAP_TRACK_STEP;

                // defect Bug00031475 - Drop/Create new INDEX did not work.
                FAdvancedOption.AllowDropIndex = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.DEFAULT_ALLOW_DROP_INDEX);

                // defect SCG00265962 - Test on Edition with DML option
                FAdvancedOption.IncludeDML = false;
                // The function-index box reaches here through its CheckedChanged handler.
                FAdvancedOption.FunctionalIndex = checkEditFunctionIndex.Checked;

                // Defect - SCG00263491 
                // Event: Transfer value to next activity if there is value changed
                if (OnEditValueChanged != null)
                {
                    // Raised only after the object is fully updated, so listeners read current
                    // values.
                    OnEditValueChanged(this, e);
                }
            }

            // Updated even when no object is bound. Position 1 shows 75 for OLTP and 25 for data
            // warehouse, and the two always sum to 100.
            lblOLTP.Text = (string.Format(rcUIA.Pcent_OLTP, 100 - ((trackBarControlDegree.Value) * BITMAP_TRACK_STEP)));
            lblDataWarehouse.Text = (string.Format(rcUIA.PcentDataWarehouse, (trackBarControlDegree.Value) * BITMAP_TRACK_STEP));
        }
    }
}

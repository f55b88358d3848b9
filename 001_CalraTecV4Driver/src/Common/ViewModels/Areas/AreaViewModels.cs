/*
 * Area view models that each stand for one panel of a settings screen and pass its refresh and
 * reset calls down to one or two child control view models. Each child is a singleton reached
 * through ViewModelBase<T>.Instance. Most areas only override DisplayUpdate and Defaults to
 * forward the caller value to their children in a fixed order. The OddPage, PrintableArea,
 * PrintPositionKind, ReductionMethod and Unit areas also override Init to wire each child before
 * calling base.Init. The child gets its model from UserControlModels.Instance, this area's
 * CalledParentEvent as its parent callback, and a dialog singleton's CalledRootEvent as its root
 * callback. The PrintPositionKind area and the three submit areas override CalledParentEvent to
 * send child events straight to CallRootEvent.
 */
using System.Text;

using System.Windows;



using System.Windows.Controls;

using CalraTec.V4Driver.Common.Constants;

using CalraTec.V4Driver.Common.Managers;

using CalraTec.V4Driver.Common.Managers.Base;

using CalraTec.V4Driver.Common.Models;

using CalraTec.V4Driver.Common.Models.Base;

using CalraTec.V4Driver.Common.Models.Controls;

using CalraTec.V4Driver.Common.ViewModels.Base;

using CalraTec.V4Driver.Common.ViewModels.Controls;

using CalraTec.V4Driver.Common.ViewModels.Dialogs;


using System.Runtime.CompilerServices;
namespace CalraTec.V4Driver.Common.ViewModels.Areas
{
    /// <summary>
    /// Pairs a permission that is fixed at construction with a visibility that callers can change
    /// later. No other class in this file refers to it.
    /// </summary>
    internal class TabButtonInfo
    {
        /// <summary>
        /// Read-only: the only way to set _Use is the constructor argument, so a button's
        /// permission cannot change after it is created.
        /// </summary>
        public AllowEnum Use
        {
            get
            {
                return this._Use;
            }
        }

        public VisibilityEnum Visibility
        {
            get
            {
                return this._Visibility;
            }
            set
            {
                this._Visibility = value;
            }
        }
        /// <summary>
        /// The initializer value is overwritten in the constructor every time, because the
        /// constructor always assigns the use argument, which itself defaults to ALLOW.
        /// </summary>
        private AllowEnum _Use = AllowEnum.ALLOW;
        /// <summary>
        /// Starts Collapsed, so a new instance reports itself hidden until a caller sets
        /// Visibility, even when Use is ALLOW.
        /// </summary>
        private VisibilityEnum _Visibility = VisibilityEnum.Collapsed;
        /// <summary>
        /// Calling new TabButtonInfo() gives Use == ALLOW and Visibility == Collapsed; passing a
        /// different AllowEnum changes only Use.
        /// </summary>
        public TabButtonInfo(AllowEnum use = AllowEnum.ALLOW)
        {
            this._Use = use;
        }

    }
    
    #region OddPageArea

    /// <summary>
    /// Groups the X and Y counted text boxes under a labelled frame. Both children report to this
    /// area and, through the print position dialog, to that dialog's root handler.
    /// </summary>
    internal class OddPageAreaViewModel : AreaViewModelBase<OddPageAreaViewModel>
    {
        /// <summary>
        /// The rootEvent argument goes only to base.Init. Both children receive
        /// PrintPositionDialogViewModel.Instance.CalledRootEvent instead, so their root is the
        /// dialog's no matter what root the caller supplies.
        /// </summary>
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            var userControlModels = UserControlModels.Instance;
            var printPositionDialogViewModel = PrintPositionDialogViewModel.Instance;

            // x
            ShTextBoxWithCountModel x = userControlModels.OddX;
            OddXViewModel oddXViewModel = OddXViewModel.Instance;
            // Init runs before SetModel for X here, and the same order is used for Y and in every
            // Init override in this file. The child gets its callbacks first and its
            // ShTextBoxWithCountModel second.
            oddXViewModel.Init(CalledParentEvent, rootEvent: printPositionDialogViewModel.CalledRootEvent);
            oddXViewModel.SetModel(x);

            // y
            ShTextBoxWithCountModel y = userControlModels.OddY;
            OddYViewModel oddYViewModel = OddYViewModel.Instance;
            oddYViewModel.Init(CalledParentEvent, rootEvent: printPositionDialogViewModel.CalledRootEvent);
            oddYViewModel.SetModel(y);
            
            // base.Init runs only after both children are wired, so by the time this area's own
            // initialization runs, its children already hold their callbacks and models.
            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        /// <summary>
        /// The label is fetched from ResourcesManager each time the getter runs and is not stored.
        /// A binding that re-reads it picks up whatever string the manager returns at that moment.
        /// </summary>
        public string FrameLabel
        {
            get
            {
                return ResourcesManager.Instance.GetString(ResourcesEnum.ODD_FRAME_LABEL);
            }
        }

        /// <summary>
        /// Like FrameLabel, this reads ColorManager.GetWindowColor on every get, so the frame label
        /// background follows the current window color rather than a cached one.
        /// </summary>
        public string FrameLabelBackground
        {
            get
            {
                return ColorManager.GetWindowColor();
            }
        }

        /// <summary>
        /// Refreshes X and then Y with the same callerEnum. This override does not call
        /// base.DisplayUpdate.
        /// </summary>
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OddXViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<OddYViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// Resets X and then Y to their defaults, passing the same callerEnum on. Base Defaults is
        /// not called.
        /// </summary>
        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<OddXViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<OddYViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion


    #region OffsetArea

    /// <summary>
    /// Has no Init override, so this class does not wire the offset child's callbacks or model. It
    /// only forwards refresh and reset calls.
    /// </summary>
    internal class OffsetAreaViewModel : AreaViewModelBase<OffsetAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OffsetViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<OffsetViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region OtherSettingsArea

    /// <summary>
    /// Forwards refresh and reset to the single OtherSettingsViewModel child and nothing else.
    /// </summary>
    internal class OtherSettingsAreaViewModel : AreaViewModelBase<OtherSettingsAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OtherSettingsViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<OtherSettingsViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region PaperTrayArea

    /// <summary>
    /// Forwards refresh and reset to the single PaperTrayViewModel child.
    /// </summary>
    internal class PaperTrayAreaViewModel : AreaViewModelBase<PaperTrayAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PaperTrayViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PaperTrayViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region PaperTypeArea

    /// <summary>
    /// Forwards refresh and reset to the single PaperTypeViewModel child.
    /// </summary>
    internal class PaperTypeAreaViewModel : AreaViewModelBase<PaperTypeAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PaperTypeViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PaperTypeViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion


    #region PaperTypeNoteArea

    /// <summary>
    /// Forwards refresh and reset to the single PaperTypeNoteViewModel child.
    /// </summary>
    internal class PaperTypeNoteAreaViewModel : AreaViewModelBase<PaperTypeNoteAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PaperTypeNoteViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PaperTypeNoteViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region PrintableAreaArea

    /// <summary>
    /// Same wiring pattern as OddPageArea, but the child's root callback comes from
    /// OtherSettingsDialogViewModel.Instance rather than the print position dialog.
    /// </summary>
    internal class PrintableAreaAreaViewModel : AreaViewModelBase<PrintableAreaAreaViewModel>
    {
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            var userControlModels = UserControlModels.Instance;
            var otherSettingsDialog = OtherSettingsDialogViewModel.Instance;

            // PrintableArea
            ShComboBoxModel printableArea = userControlModels.PrintableArea;
            PrintableAreaViewModel printableAreaViewModel = PrintableAreaViewModel.Instance;
            // The child's parent callback is this area's CalledParentEvent, so events the
            // PrintableArea combo box raises come back through this area first.
            printableAreaViewModel.Init(CalledParentEvent, rootEvent: otherSettingsDialog.CalledRootEvent);
            printableAreaViewModel.SetModel(printableArea);

            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PrintableAreaViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PrintableAreaViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region PrintPositionArea

    /// <summary>
    /// Forwards refresh and reset to the single PrintPositionViewModel child. This class does no
    /// wiring of its own.
    /// </summary>
    internal class PrintPositionAreaViewModel : AreaViewModelBase<PrintPositionAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PrintPositionViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PrintPositionViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region PrintPositionKindArea

    /// <summary>
    /// Wires the position-kind combo box to the print position dialog and sends everything the
    /// child raises on to the root.
    /// </summary>
    internal class PrintPositionKindAreaViewModel : AreaViewModelBase<PrintPositionKindAreaViewModel>
    {
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            var userControlModels = UserControlModels.Instance;
            // PrintPositionDialogViewModel.Instance is taken here, so the root event handed to the
            // child is the CalledRootEvent of the shared dialog that OddPageArea and UnitArea use.
            var printPositionDialogViewModel = PrintPositionDialogViewModel.Instance;

            // PrintPositionKind
            ShComboBoxModel printPositionKind = userControlModels.PrintPositionKind;
            PrintPositionKindViewModel printPositionKindViewModel = PrintPositionKindViewModel.Instance;
            printPositionKindViewModel.Init(CalledParentEvent, rootEvent: printPositionDialogViewModel.CalledRootEvent);
            printPositionKindViewModel.SetModel(printPositionKind);

            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PrintPositionKindViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PrintPositionKindViewModel>.Instance.Defaults(callerEnum);
        }

        /// <summary>
        /// The child was given this method as its parent callback in Init. Each event it raises is
        /// therefore handed to CallRootEvent unchanged, and that call's result is returned as this
        /// method's result.
        /// </summary>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            return this.CallRootEvent(callEventModel);
        }

    }

    #endregion

    #region PrintReleaseArea

    internal class PrintReleaseAreaViewModel : AreaViewModelBase<PrintReleaseAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PrintReleaseViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PrintReleaseViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region PunchArea

    /// <summary>
    /// Coordinates two children. PunchViewModel is handled before PunchPositionViewModel in both
    /// DisplayUpdate and Defaults.
    /// </summary>
    internal class PunchAreaViewModel : AreaViewModelBase<PunchAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PunchViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<PunchPositionViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PunchViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<PunchPositionViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region OutputSizeArea

    /// <summary>
    /// Forwards refresh and reset to the single OutputSizeViewModel child.
    /// </summary>
    internal class OutputSizeAreaViewModel : AreaViewModelBase<OutputSizeAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OutputSizeViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<OutputSizeViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region OrientationArea

    /// <summary>
    /// Forwards refresh and reset to the single OrientationViewModel child.
    /// </summary>
    internal class OrientationAreaViewModel : AreaViewModelBase<OrientationAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OrientationViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<OrientationViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region ReductionMethodArea

    /// <summary>
    /// Same wiring as PrintableAreaArea: the ReductionMethod combo box reports to this area as
    /// parent and to the other settings dialog's CalledRootEvent as root.
    /// </summary>
    internal class ReductionMethodAreaViewModel : AreaViewModelBase<ReductionMethodAreaViewModel>
    {
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            var userControlModels = UserControlModels.Instance;
            var otherSettingsDialog = OtherSettingsDialogViewModel.Instance;

            // ReductionMethod
            ShComboBoxModel reductionMethod = userControlModels.ReductionMethod;
            ReductionMethodViewModel reductionMethodViewModel = ReductionMethodViewModel.Instance;
            reductionMethodViewModel.Init(CalledParentEvent, rootEvent: otherSettingsDialog.CalledRootEvent);
            reductionMethodViewModel.SetModel(reductionMethod);

            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<ReductionMethodViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<ReductionMethodViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region StampArea

    /// <summary>
    /// Coordinates two children. StampViewModel is handled before StampSettingViewModel for both
    /// refresh and reset.
    /// </summary>
    internal class StampAreaViewModel : AreaViewModelBase<StampAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<StampViewModel>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<StampSettingViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<StampViewModel>.Instance.Defaults(callerEnum);
            ViewModelBase<StampSettingViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion


    #region SubmitAreaViewModel_Dialog

    /// <summary>
    /// Overrides DisplayUpdate but not Defaults, so a reset request reaches only the base
    /// implementation and not the OK button child.
    /// </summary>
    internal class SubmitAreaViewModel_Dialog : AreaViewModelBase<SubmitAreaViewModel_Dialog>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OkViewModel_Dialog>.Instance.DisplayUpdate(callerEnum);
        }

        /// <summary>
        /// Child events, such as those from the OK button, go directly to CallRootEvent with its
        /// result returned; this area handles none of them itself.
        /// </summary>
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            return this.CallRootEvent(callEventModel);
        }

    }

    #endregion

    #region SubmitAreaViewModel

    /// <summary>
    /// Overrides only CalledParentEvent. Refresh and reset are left to the base class, and every
    /// child event is passed to CallRootEvent.
    /// </summary>
    internal class SubmitAreaViewModel : AreaViewModelBase<SubmitAreaViewModel>
    {
        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            return this.CallRootEvent(callEventModel);
        }

    }

    #endregion


    #region SubmitAreaViewModel_Dialog_Sub

    /// <summary>
    /// Refreshes the OK button view model and then the Cancel button view model. As with the other
    /// submit areas, child events go to the root.
    /// </summary>
    internal class SubmitAreaViewModel_Dialog_Sub : AreaViewModelBase<SubmitAreaViewModel_Dialog_Sub>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<OkViewModel_Dialog_Sub>.Instance.DisplayUpdate(callerEnum);
            ViewModelBase<CancelViewModel_Dialog_Sub>.Instance.DisplayUpdate(callerEnum);
        }

        public override bool CalledParentEvent(CallEventModel callEventModel)
        {
            return this.CallRootEvent(callEventModel);
        }

    }

    #endregion

    #region TabShiftPositionArea

    /// <summary>
    /// Declares no members, so all its behavior comes from AreaViewModelBase.
    /// </summary>
    internal class TabShiftPositionAreaViewModel : AreaViewModelBase<TabShiftPositionAreaViewModel>
    {

    }

    #endregion

    #region TrayStatus

    /// <summary>
    /// Declares no members, so it relies entirely on AreaViewModelBase for initialization, refresh
    /// and reset.
    /// </summary>
    internal class TrayStatusAreaViewModel : AreaViewModelBase<TrayStatusAreaViewModel>
    {

    }

    #endregion

    #region UnitArea

    /// <summary>
    /// Wires the unit combo box the same way OddPageArea wires X and Y, with the print position
    /// dialog's CalledRootEvent as the child's root.
    /// </summary>
    internal class UnitAreaViewModel : AreaViewModelBase<UnitAreaViewModel>
    {
        public override void Init(DelegateEvent parentEvent, DelegateEvent displayUpdateEvent = null, DelegateEvent rootEvent = null)
        {
            var userControlModels = UserControlModels.Instance;
            var printPositionDialogViewModel = PrintPositionDialogViewModel.Instance;

            // PrintPositionUnit
            ShComboBoxModel printPositionUnit = userControlModels.PrintPositionUnit;
            PrintPositionUnitViewModel printPositionUnitViewModel = PrintPositionUnitViewModel.Instance;
            // Passing this area's CalledParentEvent makes the unit child report to this area
            // first. This area does not override CalledParentEvent, so what happens next is up to
            // the base class.
            printPositionUnitViewModel.Init(CalledParentEvent, rootEvent: printPositionDialogViewModel.CalledRootEvent);
            printPositionUnitViewModel.SetModel(printPositionUnit);

            base.Init(parentEvent, displayUpdateEvent, rootEvent);
        }

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<PrintPositionUnitViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<PrintPositionUnitViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion

    #region UserNameArea

    /// <summary>
    /// Forwards refresh and reset to the single UserNameViewModel child.
    /// </summary>
    internal class UserNameAreaViewModel : AreaViewModelBase<UserNameAreaViewModel>
    {
        public override void DisplayUpdate(CallerEnum callerEnum)
        {
            ViewModelBase<UserNameViewModel>.Instance.DisplayUpdate(callerEnum);
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            ViewModelBase<UserNameViewModel>.Instance.Defaults(callerEnum);
        }

    }

    #endregion
    

    #region WatermarkAddPreviewArea

    /// <summary>
    /// Both overrides have empty bodies. Calling DisplayUpdate or Defaults on this area does
    /// nothing, and the base implementations are not run either.
    /// </summary>
    internal class WatermarkAddPreviewAreaViewModel : AreaViewModelBase<WatermarkAddPreviewAreaViewModel>
    {
        #region For Box Level Control

        public override void DisplayUpdate(CallerEnum callerEnum)
        {
           
        }

        public override void Defaults(CallerEnum callerEnum)
        {
            
        }

        #endregion
    }

    #endregion
}

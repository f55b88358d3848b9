/*
 * Lets a ComboBox forward selection and drop-down events to same-named DataContext methods that
 * take the selected ItemSource. This comes in addition to the LostFocus and PreviewKeyDown
 * forwarding from the base class. The bool attached property switches all five subscriptions on or
 * off together. Each of the three selection-related handlers reads the item at SelectedIndex from
 * ItemsSource and passes it on. So the targets are OnSelectionChanged(ItemSource),
 * OnDropDownClosed(ItemSource) and OnDropDownOpened(ItemSource).
 */
using CalraTec.V4Driver.Common.Models.Controls.Elements;
using CalraTec.V4Driver.PrinterExtension.Helpers.Base;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
namespace CalraTec.V4Driver.PrinterExtension.Helpers
{
    /// <summary>
    /// コンボボックスビヘイビア
    /// </summary>
    internal class ComboBoxBehavior : BehaviorBase<ComboBox>
    {
        /// <summary>
        /// Defaults to false; each change of value hooks or unhooks the handlers through
        /// OnAttachOnDetach.
        /// </summary>
        public static readonly DependencyProperty AttachedProperty =
            DependencyProperty.RegisterAttached("AttachedProperty", typeof(bool), typeof(ComboBoxBehavior), new PropertyMetadata(false, OnAttachOnDetach));



        #region コントロールイベント

        //コントロールSelectionChangedイベント
        private static void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cmb = sender as ComboBox;
            // ItemsSource has to be an ObservableCollection<ItemSource>; any other collection type
            // makes this cast throw.
            var itemSources = (ObservableCollection<ItemSource>)cmb.ItemsSource;
            // SelectedIndex is -1 when nothing is selected, and then nothing is forwarded; at
            // index 2 the third ItemSource in the collection is passed.
            if (cmb.SelectedIndex >= 0)
            {
                var itemSource = itemSources[cmb.SelectedIndex];
                DelegateToViewModel(sender, itemSource, MethodBase.GetCurrentMethod().Name);
            }
        }

        //コントロールDropDownClosedイベント
        private static void OnDropDownClosed(object sender, System.EventArgs e)
        {
            var cmb = sender as ComboBox;
            var itemSources = (ObservableCollection<ItemSource>)cmb.ItemsSource;
            if (cmb.SelectedIndex >= 0)
            {
                var itemSource = itemSources[cmb.SelectedIndex];
                // Forwards whichever item is selected at the moment the list closes.
                DelegateToViewModel(sender, itemSource, MethodBase.GetCurrentMethod().Name);
            }
        }

        //コントロールDropDownOpenedイベント
        private static void OnDropDownOpened(object sender, System.EventArgs e)
        {
            var cmb = sender as ComboBox;
            var itemSources = (ObservableCollection<ItemSource>)cmb.ItemsSource;
            if (cmb.SelectedIndex >= 0)
            {
                var itemSource = itemSources[cmb.SelectedIndex];
                // The item passed on opening is the selection held before the user picks from the
                // list.
                DelegateToViewModel(sender, itemSource, MethodBase.GetCurrentMethod().Name);
            }
        }

        #endregion

        #region 共通処理

        protected static void OnAttachOnDetach(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var control = obj as ComboBox;
            if (control != null)
            {
                if (GetAttachedProperty(control))
                    OnAttach(control);
                else
                    OnDetach(control);
            }
        }

        /// <summary>
        /// Every subscription here has a matching removal in OnDetach, so turning the property off
        /// removes all five handlers.
        /// </summary>
        protected static void OnAttach(ComboBox control)
        {
            control.LostFocus += OnLostFocus;
            control.PreviewKeyDown += OnPreviewKeyDown;
            control.SelectionChanged += OnSelectionChanged;
            control.DropDownClosed += OnDropDownClosed;
            control.DropDownOpened += OnDropDownOpened;
        }

        protected static void OnDetach(ComboBox control)
        {
            control.LostFocus -= OnLostFocus;
            control.PreviewKeyDown -= OnPreviewKeyDown;
            control.SelectionChanged -= OnSelectionChanged;
            control.DropDownClosed -= OnDropDownClosed;
            control.DropDownOpened -= OnDropDownOpened;
        }


        #endregion

        #region getter-setter

        public static bool GetAttachedProperty(DependencyObject obj)
        {
            return (bool)obj.GetValue(AttachedProperty);
        }

        public static void SetAttachedProperty(DependencyObject obj, bool value)
        {
            obj.SetValue(AttachedProperty, value);
        }

        #endregion
    }
}

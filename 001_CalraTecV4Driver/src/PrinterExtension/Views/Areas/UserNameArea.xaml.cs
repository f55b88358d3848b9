/*
 * Sets up the user name control from two UserControlModels entries, the UserName checkbox model
 * and the UserNameString model, plus the user name area's CalledParentEvent, then binds the
 * UserName element to that view model.
 */
using System.Windows.Controls;

using CalraTec.V4Driver.Common.Models;
using CalraTec.V4Driver.Common.Models.Base;
using CalraTec.V4Driver.Common.ViewModels.Areas;
using CalraTec.V4Driver.Common.ViewModels.Base;
using CalraTec.V4Driver.Common.ViewModels.Controls;

namespace CalraTec.V4Driver.PrinterExtension.Views.Areas
{
	/// <summary>
	/// UserNameArea.xaml の相互作用ロジック
	/// </summary>
	public partial class UserNameArea : Grid
	{
		public UserNameArea()
		{
			var model = SingletonModelBase<UserControlModels>.Instance;
			var areaViewModel = ViewModelBase<UserNameAreaViewModel>.Instance;
			var userNameCheckBox = model.UserName;
			var userNameString = model.UserNameString;
			var userNameViewModel = ViewModelBase<UserNameViewModel>.Instance;
			userNameViewModel.Init(areaViewModel.CalledParentEvent);
			// SetModel takes the string model first and the checkbox model second, the reverse of
			// the order they are read above.
			userNameViewModel.SetModel(userNameString, userNameCheckBox);

			this.InitializeComponent();
			this.UserName.DataContext = userNameViewModel;
		}
	}
}

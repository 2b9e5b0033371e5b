/*
 * Holds the data of the two listener callbacks as read-only EventArgs, which the implementor
 * raises as events.
 */
using System;
using System.Collections.Generic;
using Dortetia.DexterLib;

namespace Dortetia.DexterLib.Listeners.Multi {
	public class PermissionRationaleShouldBeShownEventArgs: EventArgs {
		IList<PermissionRequest> permissions;
		IPermissionToken token;

		/// <summary>
		/// The references are stored exactly as given, with no null checks. Permissions and Token
		/// therefore return whatever the Java callback passed, including null.
		/// </summary>
		public PermissionRationaleShouldBeShownEventArgs (IList<PermissionRequest> permissions, IPermissionToken token)
		{
			this.permissions = permissions;
			this.token = token;
		}

		public IList<PermissionRequest> Permissions {
			get { return permissions; }
		}

		public IPermissionToken Token {
			get { return token; }
		}
	}

	public class PermissionsCheckedEventArgs: EventArgs {
		MultiplePermissionsReport report;
		/// <summary>
		/// The report is kept as is. It is the same managed wrapper that reached
		/// OnPermissionsChecked.
		/// </summary>
		public PermissionsCheckedEventArgs(MultiplePermissionsReport report) {
			this.report = report;
		}

		public MultiplePermissionsReport Report {
			get { return report; }
		}
	}
}

/*
 * Event data naming the check detail whose children changed and the kind of change. Both values
 * are fixed at construction and are read-only.
 */
using System;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
	public class ParentDetailChangedEventArgs : EventArgs
	{
		private CheckDetailItem mParentItem;
		private ParentDetailChangedEventArgs.ActionType mAction;

		public ParentDetailChangedEventArgs(CheckDetailItem parentItem, ParentDetailChangedEventArgs.ActionType action)
		{
			this.mParentItem = parentItem;
			this.mAction = action;
		}

		public CheckDetailItem ParentItem
		{
			get
			{
				return this.mParentItem;
			}
		}

		public ParentDetailChangedEventArgs.ActionType Action
		{
			get
			{
				return this.mAction;
			}
		}

		public enum ActionType
		{
			Add,
			Remove,
			Modify,
			Resort,
		}
	}
}

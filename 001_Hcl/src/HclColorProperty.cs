/*
 * Holds a color parameter set together with a state flag. Assigning a set marks the state Valid,
 * and assigning null marks it None; Dontcare and Auto can be set only through StateVal. Dispose
 * disposes the held set and clears it.
 */
using System;

namespace Hcl
{
	public class HclColorProperty : IDisposable
	{
		#region ---- Method

		public HclColorProperty(HncParameterSetModule.HncParameterSet colorSet)
		{
			this.ColorSet = colorSet;
			this.StateVal = State.Valid;
		}

		#endregion
		#region ---- Properties

		public HncParameterSetModule.HncParameterSet ColorSet
		{
			get { return this.colorSet; }
			// The setter ties the state to whether the value is null, but StateVal stays public
			// and can be changed afterwards.
			set
			{
				if (value != null)
				{
					this.colorSet = value;
					this.StateVal = State.Valid;
				}
				else
				{
					this.colorSet = null;
					this.StateVal = State.None;
				}
			}
		}
		public State StateVal { get; set; }

		public enum State
		{
			Valid,
			Dontcare,
			None,
			Auto,
		}
		#endregion properties

		#region ---- Field

		private HncParameterSetModule.HncParameterSet colorSet;
		#endregion

		/// <summary>
		/// The held set is treated as owned and disposed here. Clearing the field makes a second
		/// call a no-op, and StateVal is left unchanged.
		/// </summary>
		public void Dispose()
		{
			if (colorSet != null)
			{
				colorSet.Dispose();
				colorSet = null;
			}
		}
	}
}

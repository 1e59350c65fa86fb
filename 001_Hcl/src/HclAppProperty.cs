/*
 * Keeps four color settings (shape outline, shape fill, text outline, text fill), each a
 * HclColorProperty seeded with a default parameter set in the constructor. The Key-based
 * SetProperty replaces one property's ColorSet, and the Key-based GetProperty returns it only
 * while that property's state is Valid. The uint-id overloads keep no state of their own. They
 * forward each read or write to the application property proxy obtained from the engine singleton,
 * and return false when no proxy is available.
 */
namespace Hcl
{
	using HclCmnModule;
	using HclAppModule;
	using HclState = Hcl.HclColorProperty.State;

	public class HclAppProperty
	{
		/// <summary>
		/// HclAppInfo가 가질 Property의 종류를 나타냄.
		/// </summary>
		public enum Key
		{
			None,

			/// <summary>
			/// 도형 외곽선 색(HclColorProperty).
			/// HclColorProperty.ColorSet를 제외한 properties들은 default를 사용할 것.
			/// </summary>
			OutlineColor,

			/// <summary>
			/// 도형 채우기 색(HclColorProperty).
			/// </summary>
			FillColor,
			/// <summary>
			/// No case in SetProperty or GetProperty handles this key, so setting it does nothing
			/// and reading it returns null.
			/// </summary>
			CellFillColor,

			/// <summary>
			/// 텍스트 외곽선 색(HclColorProperty).
			/// </summary>
			TextOutlineColor,

			/// <summary>
			/// 텍스트 채우기 색(HclColorProperty).
			/// </summary>
			TextFillColor
		}

		/// <summary>
		/// Each of the four properties gets its own HclColorProperty with a separate parameter set,
		/// built with the same id and the same two SetUInt calls, so a later change to one color
		/// does not alter the others.
		/// </summary>
		public HclAppProperty()
		{
			// 기본 값 설정
			var outlineSet = new HncParameterSetModule.HncParameterSet(32772);
			outlineSet.SetUInt(40964, 6, 2);
			outlineSet.SetUInt(40961, 6, 4);
			this.OutlineColor = new HclColorProperty(outlineSet);

			var fillSet = new HncParameterSetModule.HncParameterSet(32772);
			fillSet.SetUInt(40964, 6, 2);
			fillSet.SetUInt(40961, 6, 4);
			this.FillColor = new HclColorProperty(fillSet);

			var textOutlineColor = new HncParameterSetModule.HncParameterSet(32772);
			textOutlineColor.SetUInt(40964, 6, 2);
			textOutlineColor.SetUInt(40961, 6, 4);
			this.TextOutlineColor = new HclColorProperty(textOutlineColor);

			var textFillColor = new HncParameterSetModule.HncParameterSet(32772);
			textFillColor.SetUInt(40964, 6, 2);
			textFillColor.SetUInt(40961, 6, 4);
			this.TextFillColor = new HclColorProperty(textFillColor);
		}

		#region //@ HclColorProperty ()
		/// <summary>
		/// These are private, so callers reach the colors only through the Key-based SetProperty
		/// and GetProperty.
		/// </summary>
		private HclColorProperty OutlineColor { get; set; }
		private HclColorProperty FillColor { get; set; }

		private HclColorProperty TextOutlineColor { get; set; }
		private HclColorProperty TextFillColor { get; set; }

		/// <summary>
		/// The data is cast with as, so an argument that is not an HncParameterSet stores null as
		/// the ColorSet instead of throwing. Key.None and any undefined key value are ignored.
		/// </summary>
		public void SetProperty(Key key, object data)
		{
			switch (key)
			{
				case Key.None:
					break;

				case Key.OutlineColor:
					var oset = data as HncParameterSetModule.HncParameterSet;
					this.OutlineColor.ColorSet = oset;
					break;

				case Key.FillColor:
					var fset = data as HncParameterSetModule.HncParameterSet;
					this.FillColor.ColorSet = fset;
					break;

				case Key.TextOutlineColor:
					var toset = data as HncParameterSetModule.HncParameterSet;
					this.TextOutlineColor.ColorSet = toset;
					break;

				case Key.TextFillColor:
					var tfset = data as HncParameterSetModule.HncParameterSet;
					this.TextFillColor.ColorSet = tfset;
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// A null result can mean several things: Key.None, a key with no case, or a property whose
		/// StateVal is not Valid. Callers must cast a non-null result to HncParameterSet.
		/// </summary>
		public object GetProperty(Key key)
		{
			switch (key)
			{
				case Key.None:
					return null;
				case Key.OutlineColor:
					return (this.OutlineColor.StateVal == HclState.Valid) ?
						this.OutlineColor.ColorSet : null;

				case Key.FillColor:
					return (this.FillColor.StateVal == HclState.Valid) ?
						this.FillColor.ColorSet : null;

				case Key.TextOutlineColor:
					return (this.TextOutlineColor.StateVal == HclState.Valid) ?
						this.TextOutlineColor.ColorSet : null;

				case Key.TextFillColor:
					return (this.TextFillColor.StateVal == HclState.Valid) ?
						this.TextFillColor.ColorSet : null;

				default:
					return null;
			}
		}
		//! @} HclColorProperty ()
		#endregion
		#region //@ App Property ()

		public bool GetProperty(uint id, ref int value)
		{
			// The proxy is fetched again on every call. When it is null, the method returns false
			// and leaves the caller's ref value unchanged.
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.GetProperty(id, ref value);
		}

		public bool GetProperty(uint id, ref uint value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.GetProperty(id, ref value);
		}

		public bool GetProperty(uint id, ref bool value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.GetProperty(id, ref value);
		}

		public bool GetProperty(uint id, ref string value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.GetProperty(id, ref value);
		}

		/// <summary>
		/// The setters follow the same pattern: false when there is no proxy, otherwise the proxy's
		/// own result.
		/// </summary>
		public bool SetProperty(uint id, int value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.SetProperty(id, value);
		}

		public bool SetProperty(uint id, uint value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.SetProperty(id, value);
		}

		public bool SetProperty(uint id, bool value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.SetProperty(id, value);
		}

		public bool SetProperty(uint id, string value)
		{
			HclAppPropertyProxy prop = HclEngineProxy.GetInstance().GetAppProperty();
			if (prop == null)
				return false;

			return prop.SetProperty(id, value);
		}
		//! @} App Property ()
		#endregion
	}
}

/*
 * Decides how a pivot field is grouped. Run creates a number-group query action, fills a fresh
 * parameter set with its defaults, and then either starts a separate grouping dialog actor by name
 * or falls back to the virtual DoGroup. The action and set are kept in protected fields so that
 * subclasses can use them in DoGroup, and Dispose releases both.
 */
using System;

using Hnc.Controls;

using HclAppModule;
using HncParameterModule;
using HncParameterSetModule;

namespace Hcl.Actor.Data
{
    internal class PivotFieldNumDateGroupActor : IHclActor, IDisposable
    {
        #region Fields

        protected HncParameterSet Set;
        protected HncAction Action;
        private bool disposed;
        /// <summary>
        /// Read through Marker, which fills it from HclDlgApp.CurrentMarker on first use.
        /// </summary>
        private HclMarker marker;

        #endregion Fields

        #region IDiposable

        public void Dispose()
        {
            this.Dispose(disposing: true);
        }

        #region Dispose

        protected virtual void Dispose(bool disposing)
        {
            // After the first call, further calls do nothing.
            if (this.disposed)
                return;

            if (disposing)
            {
                if (this.Set != null)
                {
                    this.Set.Dispose();
                    this.Set = null;
                }

                if (this.Action != null)
                {
                    this.Action.Dispose();
                    this.Action = null;
                }

                this.marker = null;
            }

            this.disposed = true;
        }

        #endregion // Dispose

        #endregion // IDiposable


        #region IActor


        public bool Run(RunEventArgs args)
        {
            bool bRes = false;
            this.Action = HclActionManager.GetInstance().CreateAction(this.Marker, (uint)TdActions.TD_GET_NUMBER_GROUP_VALUE);
            if (this.Action != null)
            {
                this.Set = new HncParameterSet((uint)HncParameterSetId._PARAM_SETID_PIVOT_NUMBERGROUP_INFO);
                // If GetDefault fails, or the group name is not the number-group value, control
                // falls through to DoGroup.
                if (this.Action.GetDefault(this.Set))
                {
                    int groupName = this.Set.GetUInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_GROUP_NAME);
                    // The field id read here is the value DoNumGroup compares as its group type.
                    int fieldIdx = this.Set.GetInt((uint)HncParameterSetId._PARAM_SETID_PIVOT_OBJ_FIELD_ID);
                    if (groupName == (int)TdGroupName.TD_FIELD_NUMBER_GROUP)
                    {
                        return this.DoNumGroup(fieldIdx);
                    }
                }
                bRes = this.DoGroup();
            }

            return bRes;
        }

        public HclMarker Marker
        {
            // Assigning null makes the next read fetch the current marker again.
            get { return (this.marker == null) ? (this.marker = HclDlgApp.CurrentMarker) : this.marker; }
            set { this.marker = value; }
        }

        /// <summary>
        /// Actor가 속한 {Block | Task}가 사용 중인 {Doc Engine}의 DoProxy를 가져온다.
        /// </summary>
        /// <remarks>
        /// Actor에서의 결과가 실제 DocEngine에 반영되야 한다면,
        /// 반드시 이 Proxy를 통해서만 Doc Engine에 접근 해야한다.
        /// </remarks>
        public HclDocProxy DocProxy
        {
            get { return (Marker == null) ? null : Marker.GetDocProxy(); }
        }

        #endregion // IActor

        /// <summary>
        /// Returns false here, so Run reports failure for non-number-group fields unless a subclass
        /// overrides this method.
        /// </summary>
        protected virtual bool DoGroup()
        {
            return false;
        }

        protected bool DoNumGroup(int groupType)
        {
            bool res = false;

            // 수 그룹화
            if (groupType == 0x0080)
            {
                // Only the value 0x0080 selects this dialog. Every other value opens the date/time
                // grouping dialog, and the result of that actor run is returned.
                res = HclDlgApp.ActorManager.Run("PivotFieldNumGroupDlg", this.Marker);
            }
            // 날짜/시간 그룹화
            else
            {
                res = HclDlgApp.ActorManager.Run("PivotFieldDateTimeGroupDlg", this.Marker);
            }

            return res;
        }
    }
}

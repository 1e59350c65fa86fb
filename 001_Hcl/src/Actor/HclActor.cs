/*
 * Base actor that runs a command. Run rejects input that is not an HclCommand, checks DRM
 * permission, initialises once from the command, asks whether the action is enabled, and then
 * calls the overridable OnRun. On success it returns focus to the editing view when the trigger
 * was a check control in a toolbar, ribbon, quick access toolbar or status bar, and it refreshes
 * the framework. Subclasses extend OnInit, OnRun, OnIsEnabled and Dispose, while Marker and
 * DocProxy give them the document context.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HclAppModule;

namespace Hcl.Actor
{
    public class HclActor : IHclActor, IActor, IDisposable
    {
        private HclMarker marker;
        private bool disposed = false;

        protected bool IsInit { get; set; }

        protected int ActionId { get; set; }

        protected int SetId { get; set; }

        /// <summary>
        /// Taken from HclDlgApp.CurrentMarker on the first read while null, then kept until it is
        /// set again or cleared by Dispose.
        /// </summary>
        public HclMarker Marker
        {
            get
            {
                if (marker == null)
                {
                    marker = HclDlgApp.CurrentMarker;
                }

                return marker;
            }
            set
            {
                marker = value;
            }
        }

        /// <summary>
        /// Null when no marker is available; otherwise the marker's document proxy, fetched again
        /// on every read.
        /// </summary>
        public HclDocProxy DocProxy
        {
            get
            {
                if (Marker == null)
                {
                    return null;
                }

                return Marker.GetDocProxy();
            }
        }

        public bool Run(RunEventArgs args)
        {
            if (args.Command == null || !(args.Command is HclCommand))
            {
                return false;
            }

            if (!HclActorHelper.CheckDRMExecute(args.Command as HclCommand))
            {
                return false;
            }

            if (!Init(args.Command as HclCommand))
            {
                return false;
            }

            if (!OnIsEnabled(args))
            {
                return false;
            }

            // OnRun's result decides both the return value and whether the focus and refresh steps
            // run.
            bool result = OnRun(args);
            if (result)
            {
                if (args.Sender is Check)
                {
                    ContainerType containerType = (args.Sender as Check).ContainerType;
                    if (containerType == ContainerType.Toolbar
                        || containerType == ContainerType.Ribbon
                        || containerType == ContainerType.QuickAccessToolbar
                        || containerType == ContainerType.StatusBar)
                    {
                        if (args.Engine != null && args.Engine.FrameSite != null && args.Engine.FrameSite.CurrentFrame != null)
                        {
                            args.Engine.FrameSite.CurrentFrame.FocusEditingView();
                        }
                    }
                }

                ((Framework)HclDlgApp.Framework).Update(1024, false);
            }

            return result;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing && marker != null)
            {
                marker = null;
            }

            disposed = true;
        }

        private bool Init(HclCommand command)
        {
            if (command == null)
            {
                return false;
            }

            return OnInit(command);
        }

        /// <summary>
        /// Copies ActionId and SetId from the first command only. Later calls return true without
        /// reading the new command, so an actor keeps the ids it was first run with.
        /// </summary>
        protected virtual bool OnInit(HclCommand command)
        {
            if (command == null)
            {
                return false;
            }

            if (IsInit)
            {
                return true;
            }

            ActionId = command.ActionId;
            SetId = command.ParameterSetId;
            IsInit = true;
            return true;
        }

        /// <summary>
        /// The default does nothing and reports failure, so Run skips the focus and refresh steps.
        /// </summary>
        protected virtual bool OnRun(RunEventArgs args)
        {
            return false;
        }

        protected virtual bool OnIsEnabled(RunEventArgs args)
        {
            // An ActionId of -1 skips the enabled check and counts as enabled.
            if (ActionId != -1 && !HclActionManager.GetInstance().IsEnabledAction(Marker, ActionId))
            {
                return false;
            }

            return true;
        }
    }
}

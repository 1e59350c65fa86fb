/*
 * Base class for actions that edit parameters in a dialog. OnInit creates the dialog from the
 * command's name and asks subclasses for an optional converter. OnModify then runs OnPopup, which
 * fills the dialog's set from the engine set (directly or through the converter), shows the
 * dialog, and writes the result back when the user confirms. Subclasses hook in through
 * OnUpdateDlgSet, OnUpdateEngineSet, OnDlgSetSettingCompleted and OnDlgSetToEngineSet. A modal
 * dialog is disposed after each run, but a modeless one stays open and is left alone by Dispose.
 */
using System.Windows;
using Hnc.Office.Dlg;
using HncOfficeModule;
using HncParameterSetModule;
namespace Hcl.Actor
{
	public abstract class HclDlgActor : HclParamActor
	{
        protected HclDlgActor()
		{
            // The constructor assigns IsModeless through its setter, but only a true value
            // registers the dialog.
            ActionId = -1;
			SetId = -1;
            IsModeless = false;
		}
        ~HclDlgActor()
        {
            Dispose(false);
        }

		protected ParameterSetDlg Dlg { get; set; }

        protected IParameterSetConverter ParameterSetConverter { get; set; }

		protected HncParameterSet EngineSet { get; set; }

        private bool isModeless = false;
        protected bool IsModeless
        {
            get
            {
                return isModeless;
            }

            set
            {
                isModeless = value;
                // The manager's return value, cast back to ParameterSetDlg, replaces Dlg, so
                // whatever Dlg holds at this moment is what gets registered.
                if (value == true)
                {
                    Dlg = HclDlgApp.ControlEngine.DlgManager.RegisterModeless(Dlg) as ParameterSetDlg;
                }
            }
        }

		
		protected override bool OnGetDefault(HncParameterSet set)
        {
            bool isCancel = base.OnGetDefault(set);
            // Only when the base does not cancel is a still-live modal dialog closed and disposed;
            // a modeless dialog stays open.
            if (!isCancel && Dlg != null && (!Dlg.IsDisposed && !Dlg.IsModeless))
            {
                Dlg.Close();
                Dlg.Dispose();
            }
            return isCancel;
        }
        
        protected override int OnModify(HncParameterSet set)
        {
            int value = OnPopup(set);
            // A modal dialog is closed and disposed after the popup whatever its result was.
            if (Dlg != null && (!Dlg.IsDisposed && !Dlg.IsModeless))
            {
                Dlg.Close();
                Dlg.Dispose();
            }
            return value;
        }
        
        protected virtual int OnPopup(HncParameterSet engineSet)
        {
            if (Dlg == null)
                return 0;

            // A null engine set gives the dialog an empty HncParameterSet(0) and skips the
            // write-back after OK.
            bool useEngineSet = true;
			if (engineSet == null)
				useEngineSet = false;

            EngineSet = engineSet;

            if (true == useEngineSet)
            {
				if (ParameterSetConverter == null)
                {
					if (this.IsModeless == true)
						Dlg.Set = engineSet;
					else
						Dlg.Set = engineSet;
                }
				else
                {
					// With a converter, the dialog works on a converted set, and
					// OnDlgSetSettingCompleted then runs; by default it removes the SetId entries
					// from the engine set.
					Dlg.Set = ParameterSetConverter.ToDlgSet(engineSet);

                    OnDlgSetSettingCompleted(ref engineSet);
			    }			
			}
			else
			{
				Dlg.Set = new HncParameterSet(0);
			}
        
            OnUpdateDlgSet(Dlg.Set);
            int result = 0;
            // Show returns at once for a modeless dialog, so result stays 0 and the dialog is not
            // disposed here.
            if (IsModeless)
                Dlg.Show();
            else
            {
                bool? value = Dlg.ShowDialog();
                // Only a true result counts as OK; false or null leaves result at 0.
                if (value == true)
                {
                    result = 1;
                    if (useEngineSet == true)
                    {
                        if (ParameterSetConverter == null)
                        {
                            // Without a converter, the dialog's set is taken over and Dlg.Set is
                            // cleared before Dlg.Dispose below.
                            engineSet = Dlg.Set;
                            Dlg.Set = null;
                        }
                        else
                        {
                            OnDlgSetToEngineSet(ref engineSet, Dlg.Set);
                        }
                        OnUpdateEngineSet(engineSet);
                    }
                }
                Dlg.Dispose();
            }
            return result;
        }

        protected virtual void OnUpdateDlgSet(HncParameterSet dlgSet)
        {

        }

        protected virtual void OnUpdateEngineSet(HncParameterSet engineSet)
        { }

        protected override bool OnInit(HclCommand command)
        {
            // Repeat calls return true without creating the dialog again.
            if (IsInit)
                return true;
					
            if (!base.OnInit(command))
                return false;

            // Without a dialog name, Dlg stays null and OnPopup returns 0.
            if (!string.IsNullOrEmpty(command.DlgName))
            {
                Dlg = HclDlgApp.CreateDlg(command.DlgName, Marker);
            }
			
			ParameterSetConverter = this.OnCreateParameterSetConverter();

			return true;
        }
		
        protected virtual IParameterSetConverter OnCreateParameterSetConverter()
		{
			return null;
		}
		
        protected virtual void OnDlgSetSettingCompleted(ref HncParameterSet engineSet)
        {
            if (engineSet != null)
                engineSet.RemoveAll(SetId);
        }

        protected virtual void OnDlgSetToEngineSet(ref HncParameterSet engineSet, HncParameterSet dlgSet)
        {
            // The converted set is merged into the existing engine set and then disposed.
            HncParameterSet newEngineSet = ParameterSetConverter.ToEngineSet(dlgSet);
            if (newEngineSet != null)
            {
                engineSet.Merge(newEngineSet);
				newEngineSet.Dispose();			
			}
        }

        private bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            // A modeless actor keeps its dialog, converter and engine set references, but the base
            // Dispose still runs and the flag stops repeat calls.
            if (disposing && (IsModeless == false))
            {
                if (Dlg != null)
                {
                    Dlg.Dispose();
                    Dlg = null;
                }
                if (ParameterSetConverter != null)
                    ParameterSetConverter = null;
                if (EngineSet != null)
                    EngineSet = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

	}
}

/*
 * Creates updaters by name, resolving the name against this assembly through the base factory's
 * Create.
 */
using System;
using System.Reflection;

using Hnc.Controls;

namespace MathEditor.Updater
{
    class MathEditorUpdaterFactory : UpdaterFactory
    {
        public override IUpdater Create(String updaterName)
        {
            return base.Create(Assembly.GetExecutingAssembly(), updaterName);
        }
    }
}

/*
 * Creates actors by name from this assembly through the base factory. When no actor is found, it
 * falls back to a plain MathEditorActor, which just sends the command's ActionId.
 */
using Hnc.Controls;
using System.Reflection;

namespace MathEditor.Actor
{
    class MathEditorActorFactory : ActorFactory
    {
        public override IActor Create(string actorName)
        {
            IActor actor = base.Create(Assembly.GetExecutingAssembly(), actorName);
            
            if (actor == null)
                actor = new MathEditorActor();
            return actor;
        }
    }
}

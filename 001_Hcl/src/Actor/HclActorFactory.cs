using HncParameterSetModule;
using Hnc.Controls;
using System.Reflection;

namespace Hcl.Actor
{
    /// <summary>
    /// 팩토리 구성
    /// </summary>
    class HclActorFactory : ActorFactory
    {
        /// <summary>
        /// Actor 생성
        /// </summary>
        /// <param name="actorName">Actor명</param>
        /// <returns>Actor 객체</returns>
        public override IActor Create(string actorName)
        {
            IActor actor = null;
            // Actors in this assembly are tried first, so a local actor shadows one of the same
            // name from the base factory.
            actor = base.Create(Assembly.GetExecutingAssembly(), actorName);
            if (actor != null)
                return actor;
            return base.Create(actorName);
        }
    }
}

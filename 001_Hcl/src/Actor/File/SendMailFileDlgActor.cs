using TalretecParameterSetModule;
using Talretec.Controls;
using TalretecParameterKeyModule;

namespace Hcl.Actor.File
{
    /// <summary>
    /// There are no overrides, so all behaviour comes from HclParamActor.
    /// </summary>
    class SendMailFileDlgActor : HclParamActor
    {
    }
}

// Stand-in for the host engine's equation data (HncOfficeModule.CMathDataSet): the equation the editor works on.
namespace HncOfficeModule
{
    public class CMathDataSet
    {
        public string Script { get; set; }
    }
}

// Stand-in for the BraratroBiz cloud (the loyalty and online-menu service that the back office connects to): keeps in
// memory the organisations registered with it, whether its consumers run, and what the back office uploaded to it.
namespace Brarovo.Server
{
    public partial class BraratroBizCloud
    {
        public BraratroBizCloud(ServerData data)
        {
        }
    }
}

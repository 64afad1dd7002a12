namespace Brarovo.Data
{
    public class Corporation : CorporatedEntity
    {
    }
}

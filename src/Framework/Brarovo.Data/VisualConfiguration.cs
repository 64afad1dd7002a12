/*
 * Holds a process-wide edition setting, which is RMS until Init replaces INSTANCE with a new
 * object. IsRMS and IsChain compare the stored edition, so a reference taken earlier keeps the old
 * edition.
 */
namespace Brarovo.Data
{
    public class VisualConfiguration
    {
        public static VisualConfiguration INSTANCE { get; private set; } = new VisualConfiguration(Edition.RMS);

        private readonly Edition edition;

        private VisualConfiguration(Edition edition)
        {
            this.edition = edition;
        }

        public bool IsRMS => edition == Edition.RMS;

        public bool IsChain => edition == Edition.Chain;

        public static void Init(Edition edition)
        {
            INSTANCE = new VisualConfiguration(edition);
        }
    }
}

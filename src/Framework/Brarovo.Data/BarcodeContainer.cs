/*
 * A barcode with an optional container id. The extension returns Guid.Empty when either the object
 * or its id is null.
 */
using System;

namespace Brarovo.Data
{
    public class BarcodeContainer
    {
        public string Barcode { get; set; }

        public Guid? ContainerId { get; set; }
    }

    public static class BarcodeContainerExtensions
    {
        public static Guid GetContainerIdOrDefault(this BarcodeContainer barcode)
        {
            return barcode?.ContainerId ?? Guid.Empty;
        }
    }
}

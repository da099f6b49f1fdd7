/*
 * Reuses RecordCollection's framing and type table unchanged but stores the records as
 * "JSBSPL.bin". The parameterless constructor inherits the base's empty list for reading into.
 */
using System.Collections.Generic;
using BinaryPacking;
using RecordStreams;

namespace ZCodeXRecords
{
    public class ZCodeXRecordCollection : RecordCollection
    {
        public override string Name => "JSBSPL.bin";
        public ZCodeXRecordCollection() { }
        public ZCodeXRecordCollection(IList<IBinaryPacked> Connectors) : base(Connectors) { }
    }
}

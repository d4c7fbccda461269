/*
 * Bundles one proxy set per GPIB function type, each built over the operation object for that
 * type, so the editor can give its UI all of them in one piece. The suite keeps the objects given
 * at construction, which is why the editor builds a new suite instead of updating this one when it
 * swaps an operation into a slot.
 */
using Agilent.B1500.Nls;
using Agilent.B1500.GpibInterface.ServiceInterface; 

namespace Agilent.B1500.GpibInterface.Operation {
	/// <summary>
	/// GpibIOSetupProxySuite の概要の説明です。
	/// </summary>
	public class GpibIOSetupProxySuite {
		private ReadStringProxySet  readString; 
		private ReadValueProxySet   readValue; 
		private ReadListProxySet    readList; 
		private ReadStatusByteProxySet readStb; 
		private WriteStringProxySet writeString; 
		private WriteValueProxySet  writeValue; 
		private GpibControlProxySet gpibTrigger; 
		private GpibControlProxySet gpibDCL; 
		private GpibControlProxySet gpibGTL; 
		private GpibControlProxySet gpibLLO; 
		private QueryStringProxySet queryString; 
		private QueryValueProxySet  queryValue; 

		public GpibIOSetupProxySuite(IGpibInterface gpib, 
            ReadOperation readStrOp, ReadOperation readValOp, ReadOperation readListOp, 
            ReadStatusByteOperation readStbOp, 
            WriteOperation writeStrOp, WriteOperation writeValOp, 
            TriggerOperation triggerOp, 
            ClearOperation clearOp, GoToLocalOperation gotoLocalOp, LocalLockoutOperation localLockOp, 
            QueryOperation queryStrOp, QueryOperation queryValOp) {
			// The read, status-byte and query proxy sets also receive the interface, while the
			// write and control sets get only their operation.
			readString  = new ReadStringProxySet(readStrOp, gpib); 
            readValue   = new ReadValueProxySet(readValOp, gpib); 
            readList    = new ReadListProxySet(readListOp, gpib); 
            readStb     = new ReadStatusByteProxySet(readStbOp, gpib); 
            
            writeString = new WriteStringProxySet(writeStrOp); 
			writeValue  = new WriteValueProxySet(writeValOp); 

			// Trigger, device clear, go-to-local and local lockout share the GpibControlProxySet
			// class; each set differs only in which operation it wraps.
			gpibTrigger = new GpibControlProxySet(triggerOp); 
			gpibDCL     = new GpibControlProxySet(clearOp); 
			gpibGTL     = new GpibControlProxySet(gotoLocalOp); 
			gpibLLO     = new GpibControlProxySet(localLockOp); 

			queryString = new QueryStringProxySet(queryStrOp, gpib); 
			queryValue  = new QueryValueProxySet(queryValOp, gpib); 
		}

		/// <summary>
		/// These properties are internal, so only code in this assembly can read the proxy sets.
		/// </summary>
		internal ReadStringProxySet ReadString { get { return readString; } } 
		internal ReadValueProxySet  ReadValue { get { return readValue; } } 
        internal ReadListProxySet   ReadList { get { return readList; } } 
        internal ReadStatusByteProxySet ReadStb { get { return readStb; } } 

        internal WriteStringProxySet WriteString { get { return writeString; } } 
		internal WriteValueProxySet WriteValue   { get { return writeValue; } } 
		
        internal GpibControlProxySet GpibTrigger { get { return gpibTrigger; } } 
		internal GpibControlProxySet GpibDCL { get { return gpibDCL; } } 
		internal GpibControlProxySet GpibGTL { get { return gpibGTL; } } 
		internal GpibControlProxySet GpibLLO { get { return gpibLLO; } } 
		
        internal QueryStringProxySet QueryString { get { return queryString; } } 
		internal QueryValueProxySet QueryValue { get { return queryValue; } } 
	}
}

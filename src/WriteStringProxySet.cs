/*
 * Creates and caches the proxies that link the write-string editor fields to the operation they
 * edit. WriteStringProxySet keeps a WriteOperation and builds each proxy on the first read of its
 * property, then returns that same instance on later reads. WriteStrValueProxy wraps a
 * WriteOperation or a QueryOperation and hands its private GetValue and SetValue to a StringProxy
 * as delegates, so the StringProxy reads and writes the operation's WriteString.
 */
using System;

using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;



namespace Agilent.B1500.GpibInterface.Operation {

	public class WriteStringProxySet {

		private NumericProxy address;
		private DescriptorProxy terminator;
		private StringProxy strValue;
		private WriteOperation operation;

		/// <summary>
		/// A null operation throws at once; the three proxies start out null and are built only
		/// when first asked for.
		/// </summary>
		public WriteStringProxySet( WriteOperation argOperation ) {
			if ( argOperation == null ) {
				throw ( new ArgumentNullException() );
			}
			this.address = null;
			this.terminator = null;
			this.strValue = null;
			this.operation = argOperation;
		} // public WriteStringProxySet

		/// <summary>
		/// The first read creates the proxy with AddressProxy.Create, and every later read returns
		/// the cached instance.
		/// </summary>
		public NumericProxy Address {
			get {
				if ( this.address == null ) {
					this.address = AddressProxy.Create( this.operation );
				}
				return this.address;
			}
		} // public NumericProxy Address

		public DescriptorProxy Terminator {
			get {
				if ( this.terminator == null ) {
					this.terminator = TerminatorProxy.Create( this.operation );
				}
				return this.terminator;
			}
		} // public DescriptorProxy Terminator

		public StringProxy StringValue {
			get {
				if ( this.strValue == null ) {
					this.strValue = WriteStrValueProxy.Create( this.operation );
				}
				return this.strValue;
			}
		} // public StringProxy StringValue

	} // public class WriteStringProxySet

	public class WriteStrValueProxy {
		/// <summary>
		/// The field is typed as GpibOperation so both constructors can share it; GetValue and
		/// SetValue check its runtime type to choose the cast.
		/// </summary>
		private GpibOperation operation;

		private WriteStrValueProxy( WriteOperation argOperation ) {
			if ( argOperation == null ) {
				throw ( new ArgumentNullException() );
			}
			this.operation = argOperation;
		} // private WriteStrValueProxy

		private WriteStrValueProxy( QueryOperation argOperation ) {
			if ( argOperation == null ) {
				throw ( new ArgumentNullException() );
			}
			this.operation = argOperation;
		} // private WriteStrValueProxy

		/// <summary>
		/// Reads WriteString from whichever of the two operation types is held, and otherwise
		/// returns an empty string.
		/// </summary>
		private string GetValue() {
			if ( this.operation is WriteOperation ) {
				return ( ( WriteOperation )this.operation ).WriteString;
			} else if ( this.operation is QueryOperation ) {
				return ( ( QueryOperation )this.operation ).WriteString;
			}
			return string.Empty;
		} // private string GetValue

		/// <summary>
		/// A write to an operation of any other type is ignored.
		/// </summary>
		private void SetValue( string value ) {
			if ( this.operation is WriteOperation ) {
				( ( WriteOperation )this.operation ).WriteString = value;
			} else if ( this.operation is QueryOperation ) {
				( ( QueryOperation )this.operation ).WriteString = value;
			}
		} // private void SetValue

		internal static StringProxy Create( WriteOperation argOperation ) {
			WriteStrValueProxy proxy = new WriteStrValueProxy( argOperation );
			// Only the setter and getter are supplied; the other three StringProxy arguments are
			// null.
			return new StringProxy(
				new StringProxy.SetValueMethod( proxy.SetValue ),
				new StringProxy.GetValueMethod( proxy.GetValue ),
				null,
				null,
				null );
		} // internal static StringProxy Create

		internal static StringProxy Create( QueryOperation argOperation ) {
			WriteStrValueProxy proxy = new WriteStrValueProxy( argOperation );
			return new StringProxy(
				new StringProxy.SetValueMethod( proxy.SetValue ),
				new StringProxy.GetValueMethod( proxy.GetValue ),
				null,
				null,
				null );
		} // internal static StringProxy Create

	} // public class WriteStrValueProxy
} // namespace Agilent.B1500.GpibInterface.Operation

/*
 * Gives the stored objects their base: an Id, plus a per-instance dictionary that Get and Set use,
 * keyed by the calling property's name through CallerMemberName. Set stores a value and raises
 * PropertyChanged only when it differs from the stored one, so bindings see each real change once.
 * Operation, SpecialDocument and its block are the shared shapes of operations and issued blanks.
 * The enums and constants are codes stored with them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// A stored object: its Id, and a change notice from every setter that keeps its value by name.
    /// </summary>
    public abstract class DomainObject : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public long Id { get; set; }

        protected T Get<T>([CallerMemberName] string name = null)
        {
            object value;
            // A property never set reads as default(T), which is null for long? and 0 for long.
            // The cast unboxes, so the stored value must be of T's exact type.
            return _values.TryGetValue(name, out value) ? (T) value : default(T);
        }

        protected void Set(object value, [CallerMemberName] string name = null)
        {
            object old;
            // The first Set of a property always stores and notifies, even for null. Later equal
            // values are dropped. Equals compares the boxed values, so 5L equals 5L.
            if (_values.TryGetValue(name, out old) && Equals(old, value)) return;
            _values[name] = value;
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>An operation on a person, made by an inspector at an inspectorate.</summary>
    public abstract class Operation : DomainObject
    {
        public long? Person_Id { get { return Get<long?>(); } set { Set(value); } }
        public long? OperationType_Id { get { return Get<long?>(); } set { Set(value); } }
        public long Inspector_Id { get { return Get<long>(); } set { Set(value); } }
        public long Inspectorate_Id { get { return Get<long>(); } set { Set(value); } }
    }

    /// <summary>A numbered blank issued by an operation.</summary>
    public class SpecialDocument : DomainObject
    {
        public SpecialDocument()
        {
            // Made here so a new document always has a block to bind the series to, and to read
            // the series from when saving.
            SpecialDocumentBlock = new SpecialDocumentBlock();
        }

        public long Operation_Id { get; set; }
        public long SpecialDocumentType_Id { get; set; }
        public long SpecialDocumentBlock_Id { get; set; }
        /// <summary>
        /// Plain properties: SpecialDocument and its block raise no change notices.
        /// </summary>
        public long? Number { get; set; }
        public SpecialDocumentBlock SpecialDocumentBlock { get; set; }
    }

    /// <summary>A batch of blanks of one series.</summary>
    public class SpecialDocumentBlock : DomainObject
    {
        public string Serie { get; set; }
    }
}

namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    public enum ExecuteType
    {
        Create,
        Edit,
        Display
    }

    public enum MyParentCommandType
    {
        None
    }
}

namespace IS.DaldeNia.Platform.Core.Data.Consts
{
    public static class PlatformOperationTypeConsts
    {
        public const long TaxiResolutionIssue = 1;
    }

    public static class PlatformSpecialDocumentTypeConsts
    {
        public const long TaxiResolution = 1;
    }
}

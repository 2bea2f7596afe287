/*
 * Pairs a cash register identifier with a name; ToString returns the name, so the object shows as
 * that name wherever it is converted to text.
 */
namespace Telbetec.EETcert {
    using Telbetec.ElcommLib;

    internal sealed class EcrInfo {
        public EcrInfo(eCashRegisterUID id, string name) {
            ID = id;
            Name = name;
        }

        public eCashRegisterUID ID { get; }
        private string Name { get; }

        public override string ToString() {
            return Name;
        }
    }
}

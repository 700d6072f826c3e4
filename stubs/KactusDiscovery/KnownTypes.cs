// Part of the KactusDiscovery stand-in. Mono's WCF fills OperationDescription.KnownTypes from
// [ServiceKnownType] but never hands them to the serializer of a synchronous operation, so an
// object[] inside an object slot fails. Apply makes each operation of an endpoint pass its own.
namespace KactusDiscovery {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.Description;
    
    
    public static class KnownTypes {
        
        public static void Apply(ServiceEndpoint endpoint) {
            foreach (OperationDescription operation in endpoint.Contract.Operations) {
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new OperationKnownTypes(operation));
            }
        }
        
        private class OperationKnownTypes : DataContractSerializerOperationBehavior {
            
            private readonly OperationDescription operation;
            
            public OperationKnownTypes(OperationDescription operation) : base(operation) {
                this.operation = operation;
            }
            
            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes) {
                return base.CreateSerializer(type, name, ns, knownTypes.Union(this.operation.KnownTypes).ToList());
            }
        }
    }
}

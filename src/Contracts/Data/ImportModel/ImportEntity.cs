using System;
using System.Runtime.Serialization;
using System.Reflection;
using System.Linq.Expressions;

namespace Contracts.Data.ImportModel
{
    [DataContract(IsReference = true)]
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ImportEntity
    {
        /// <summary>
        /// Defaults to InsertOrUpdate in the constructor, but not after data contract
        /// deserialization.
        /// </summary>
        [DataMember]
        public ImportMode ImportMode { get; set; }

        private IIdentity _identity;
        [DataMember]
        public IIdentity Identity
        {
            get
            {
                return _identity;
            }
            // The first assignment stores the identity. Later assignments wrap the existing one in
            // a MultipleIdentity and append, so identities only accumulate and cannot be cleared
            // here. Assigning null once one exists appends a null entry.
            protected set
            {
                if (_identity == null)
                    _identity = value;
                else
                {
                    MultipleIdentity mult_id = CreateMultipleIdentityWrapper(_identity);
                    mult_id.Add(value);
                    _identity = mult_id;
                }
            }
        }

        /// <summary>
        /// Returns the identity passed in always wrapped in a MultipleIdentity.  If the passed in identified is a MultipleIdentity object,
        /// that object is returnd unchanged
        /// </summary>
        /// <param name="inner_identity"></param>
        /// <returns></returns>
        private static MultipleIdentity CreateMultipleIdentityWrapper(IIdentity inner_identity)
        {
            // An existing MultipleIdentity is reused, so repeated assignments extend one flat list
            // instead of nesting wrappers.
            if (inner_identity is MultipleIdentity)
                return (MultipleIdentity)inner_identity;
            return new MultipleIdentity(inner_identity);
        }

        /// <summary>
        /// Indicates whether this entity is included in only test mode imports.  Test mode imports 
        ///     can be created to load a minimal test set of data or sample data.
        /// </summary>
        [DataMember]
        public bool IncludedInTestMode { get; set; }

        /// <summary>
        /// Creates a new instance of the ImportEntity class.
        /// </summary>
        protected ImportEntity()
        {
            ImportMode = ImportMode.InsertOrUpdate;
        }

        /// <summary>
        /// Create may proceed with no identity. OnlySetReferences skips the required-field checks
        /// but still needs an identity.
        /// </summary>
        public virtual void Validate(ImportAction action)
        {
            if (action != ImportAction.Create && Identity == null)
                throw new InvalidOperationException("Identity is required for all entities, unless using ImportAction.Create");

            if (action != ImportAction.OnlySetReferences)
            {
                ValidateRequiredFields(action);
            }
        }

        /// <summary>
        /// When overridden in a derived class, Validates that the required fields are filled out for that entity.  Throws an
        /// exception if not.
        /// </summary>
        protected abstract void ValidateRequiredFields(ImportAction action);

        /// <summary>
        /// Fails on null or an empty string only, so whitespace passes. A value-type property is
        /// boxed and never null, so it always passes.
        /// </summary>
        protected void IsRequired<T>(T instance, Expression<Func<T, object>> expression)
            where T : ImportEntity
        {
            // The expression is compiled on every call.
            var value = expression.Compile()(instance);
            if (value == null || value as string == "")
                throw new InvalidOperationException(string.Format("Entity is invalid because the {0} field is required",
                    GetExpressionString(expression)));
   
        }

        private static string GetExpressionString<T>(Expression<Func<T, object>> expression)
            where T : ImportEntity
        {
            // A value-type property such as a DateTime is wrapped in a Convert node. The body is
            // then not a MemberExpression, and the message falls back to the full lambda text.
            MemberExpression member = expression.Body as MemberExpression;
            if (member != null)
                return string.Format("{0}.{1}", member.Expression.Type.Name, member.Member.Name);

            return expression.ToString();
        }

        public abstract override string ToString();
    }
}

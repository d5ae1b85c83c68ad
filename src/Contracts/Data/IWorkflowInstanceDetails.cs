/*
 * Describes a workflow instance and the entity it targets, given by type and id. Each method that
 * reads or writes project, property, variable, entity or path data takes an IDatabase argument.
 */
namespace Contracts.Data
{
    using Expressions.Properties;
    using Databases;
    using System.Collections.Generic;

    public interface IWorkflowInstanceDetails
    {
        EntityType TargetType { get; }
        EntityID TargetID { get; }
        EntityID InstanceID { get; }

        EntityID GetProjectID(IDatabase db);
        void SetActor(ContactInfo actor);
        void Save(IDatabase db);
        PropertyExpressionInfo GetProperty(string property, PropertyExpressionEngine expression_engine, IDatabase db);
        /// <summary>
        /// T must be a class that implements ISynergyEntity, which gives it an id and an entity
        /// Type.
        /// </summary>
        EntityPropertyExpressionInfo<T> GetEntity<T>(string property, PropertyExpressionEngine expression_engine, IDatabase db) where T : class, ISynergyEntity;
        Dictionary<string, object> GetVariables(IDatabase db);
        Dictionary<string, object> GetProperties(IDatabase db);
        void SetProperty(string name, object data, IDatabase db);
        string GetTargetPath(IDatabase db);
    }
}

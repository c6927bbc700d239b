/*
 * Maps the BackLoggerModel schema onto .NET types for the Entity Framework ObjectContext API: a
 * context class with one query root per entity set, and five entity classes for sprints, stories,
 * tasks, efforts and products. The assembly-level relationship attributes declare four one-to-many
 * links. Each story optionally belongs to one sprint, one effort and one product, and each task
 * optionally belongs to one story. The navigation properties name those same relationships. Scalar
 * setters report each change to the context so that SaveChanges knows which columns to write, and
 * navigation properties go through each entity's RelationshipManager instead of fields.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("BackLoggerModel", "FK_Stories_Sprints", "Sprints", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BackLogger.Models.Sprints), "Stories", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BackLogger.Models.Stories))]
[assembly: EdmRelationshipAttribute("BackLoggerModel", "FK_Tasks_Stories", "Stories", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BackLogger.Models.Stories), "Tasks", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BackLogger.Models.Tasks))]
[assembly: EdmRelationshipAttribute("BackLoggerModel", "FK_Stories_Efforts", "Efforts", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BackLogger.Models.Efforts), "Stories", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BackLogger.Models.Stories))]
[assembly: EdmRelationshipAttribute("BackLoggerModel", "FK_Stories_Products", "Products", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BackLogger.Models.Products), "Stories", System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BackLogger.Models.Stories))]

#endregion

namespace BackLogger.Models
{
    #region Contexts
    
    /// <summary>
    /// Unit of work over the BackLoggerModel container: it opens the connection, tracks every
    /// entity it loads or is given, and writes their changes in SaveChanges. The constructors
    /// differ only in where the connection comes from, and the default one resolves a named
    /// connection string from configuration. Each one passes BackLoggerEntities as the default
    /// container name, so the bare entity set names used by CreateQuery and AddObject below can be
    /// resolved.
    /// </summary>
    public class BackLoggerEntities : ObjectContext
    {
    	#region Constructors
    
        /// <summary>
        /// Initializes a new BackLoggerEntities object using the connection string found in the 'BackLoggerEntities' section of the application configuration file.
        /// </summary>
        public BackLoggerEntities() : base("name=BackLoggerEntities", "BackLoggerEntities")
        {
        }
    
        /// <summary>
        /// Initialize a new BackLoggerEntities object.
        /// </summary>
        public BackLoggerEntities(string connectionString) : base(connectionString, "BackLoggerEntities")
        {
        }
    
        /// <summary>
        /// Initialize a new BackLoggerEntities object.
        /// </summary>
        public BackLoggerEntities(EntityConnection connection) : base(connection, "BackLoggerEntities")
        {
        }
        #endregion
    
    	#region ObjectSet Properties
        /// <summary>
        /// Query root for sprints. Composing LINQ on it, as the controller's Where and First do,
        /// builds a new query and leaves this cached instance unchanged, so one instance can serve
        /// every later call on this context.
        /// </summary>
        public ObjectQuery<Sprints> Sprints
        {
            get
            {
                // The query is built on the first read and kept in the backing field, so later
                // reads return the same object without parsing again.
                if ((_Sprints == null))
                {
                    // Bracketed Entity SQL naming the entity set; it is found only because the
                    // constructors set the default container name.
                    _Sprints = base.CreateQuery<Sprints>("[Sprints]");
                }
                return _Sprints;
            }
        }
        /// <summary>
        /// Null until the Sprints getter first runs; it is never reset for the life of the context.
        /// </summary>
        private ObjectQuery<Sprints> _Sprints;
        /// <summary>
        /// Same build-once pattern as Sprints; each entity set below repeats it with its own
        /// backing field.
        /// </summary>
        public ObjectQuery<Stories> Stories
        {
            get
            {
                if ((_Stories == null))
                {
                    _Stories = base.CreateQuery<Stories>("[Stories]");
                }
                return _Stories;
            }
        }
        private ObjectQuery<Stories> _Stories;
        public ObjectQuery<Tasks> Tasks
        {
            get
            {
                if ((_Tasks == null))
                {
                    _Tasks = base.CreateQuery<Tasks>("[Tasks]");
                }
                return _Tasks;
            }
        }
        private ObjectQuery<Tasks> _Tasks;
        public ObjectQuery<Efforts> Efforts
        {
            get
            {
                if ((_Efforts == null))
                {
                    _Efforts = base.CreateQuery<Efforts>("[Efforts]");
                }
                return _Efforts;
            }
        }
        private ObjectQuery<Efforts> _Efforts;
        public ObjectQuery<Products> Products
        {
            get
            {
                if ((_Products == null))
                {
                    _Products = base.CreateQuery<Products>("[Products]");
                }
                return _Products;
            }
        }
        private ObjectQuery<Products> _Products;
        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Method for adding a new object to the Sprints EntitySet.
        /// </summary>
        public void AddToSprints(Sprints sprints)
        {
            // AddObject puts the sprint in the Added state under the Sprints set, together with
            // related objects reachable through its navigation properties. Nothing is inserted
            // until SaveChanges, which is why the controller's Create calls it right after.
            base.AddObject("Sprints", sprints);
        }

        /// <summary>
        /// Method for adding a new object to the Stories EntitySet.
        /// </summary>
        public void AddToStories(Stories stories)
        {
            // The set name string must match a set of the container; a wrong name is only caught
            // at run time, when AddObject fails.
            base.AddObject("Stories", stories);
        }
        /// <summary>
        /// Method for adding a new object to the Tasks EntitySet.
        /// </summary>
        public void AddToTasks(Tasks tasks)
        {
            base.AddObject("Tasks", tasks);
        }
        /// <summary>
        /// Method for adding a new object to the Efforts EntitySet.
        /// </summary>
        public void AddToEfforts(Efforts efforts)
        {
            base.AddObject("Efforts", efforts);
        }

        /// <summary>
        /// Method for adding a new object to the Products EntitySet.
        /// </summary>
        public void AddToProducts(Products products)
        {
            base.AddObject("Products", products);
        }
        #endregion
    }
    
    #endregion
    
    #region Entities
    
    /// <summary>
    /// A sprint row: key, required title and start and end times, optional description, and an
    /// Active flag that the controller clears instead of deleting the row. Its Stories collection
    /// is the many side of FK_Stories_Sprints. With DataContract IsReference set, the serializer
    /// writes each object once and refers back to it, so the cycle between a sprint and its stories
    /// does not loop.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BackLoggerModel", Name="Sprints")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Sprints : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Sprints object.
        /// </summary>
        /// <param name="sprintId">Initial value of the SprintId property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="startDateTime">Initial value of the StartDateTime property.</param>
        /// <param name="endDateTime">Initial value of the EndDateTime property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Sprints CreateSprints(global::System.Int32 sprintId, global::System.String title, global::System.DateTime startDateTime, global::System.DateTime endDateTime, global::System.Boolean active)
        {
            // Fills exactly the properties mapped as non-nullable, so a sprint built here passes
            // the setters' null checks, while Description stays null as its mapping allows. The
            // object is not attached to any context yet, so nothing is tracked until it is added,
            // for example through AddToSprints.
            Sprints sprints = new Sprints();
            sprints.SprintId = sprintId;
            sprints.Title = title;
            sprints.StartDateTime = startDateTime;
            sprints.EndDateTime = endDateTime;
            sprints.Active = active;
            return sprints;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty makes SprintId the key that the context uses to identify tracked
        /// sprints, so loading the same id twice yields the same object. Details, Edit and Delete
        /// look sprints up by this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SprintId
        {
            get
            {
                return _SprintId;
            }
            set
            {
                // The Changing and Changed pair lets the change tracker record the old value and
                // mark the property modified. On a key of an attached sprint,
                // ReportPropertyChanging throws, so keys can be set only before the object is
                // attached.
                ReportPropertyChanging("SprintId");
                _SprintId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SprintId");
            }
        }
        private global::System.Int32 _SprintId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                // With isNullable false, SetValidValue throws a ConstraintException on null, so a
                // null title fails at assignment rather than at SaveChanges. An empty string is
                // accepted.
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Passing true lets Description be null, matching its mapping, which leaves out
                // IsNullable=false.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartDateTime
        {
            get
            {
                return _StartDateTime;
            }
            set
            {
                ReportPropertyChanging("StartDateTime");
                // The value is stored as given; this class does not check that StartDateTime comes
                // before EndDateTime.
                _StartDateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDateTime");
            }
        }
        private global::System.DateTime _StartDateTime;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime EndDateTime
        {
            get
            {
                return _EndDateTime;
            }
            set
            {
                ReportPropertyChanging("EndDateTime");
                _EndDateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndDateTime");
            }
        }
        private global::System.DateTime _EndDateTime;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                // Index lists only sprints with this flag true, and the controller's Delete sets
                // it to false instead of removing the row.
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep those serializers from following the relationship, while
        /// DataMember keeps the collection in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Stories_Sprints", "Stories")]
        public EntityCollection<Stories> Stories
        {
            get
            {
                // Only stories already loaded into or attached to this context appear here, such
                // as those that Details brings in through Include. Other stories of the sprint
                // need a Load call on the collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Stories>("BackLoggerModel.FK_Stories_Sprints", "Stories");
            }
            set
            {
                // A null assignment is ignored, so the collection can be installed, for example by
                // a deserializer, but never cleared to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Stories>("BackLoggerModel.FK_Stories_Sprints", "Stories", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// A backlog story: key, required title, description, creator and Active flag, plus optional
    /// acceptance text, notes, estimate, priority, requester and modifier. It is on the many side
    /// of three optional links, to a sprint, an effort and a product, and on the one side of its
    /// tasks. Each single link is exposed twice, as the related object and as its EntityReference.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BackLoggerModel", Name="Stories")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Stories : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Stories object.
        /// </summary>
        /// <param name="storyId">Initial value of the StoryId property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Stories CreateStories(global::System.Int32 storyId, global::System.String title, global::System.String description, global::System.String createdBy, global::System.Boolean active)
        {
            // Sets the five properties mapped as non-nullable. Acceptance, Notes, Estimate,
            // Priority, RequestedBy and ModifiedBy stay null until assigned.
            Stories stories = new Stories();
            stories.StoryId = storyId;
            stories.Title = title;
            stories.Description = description;
            stories.CreatedBy = createdBy;
            stories.Active = active;
            return stories;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StoryId
        {
            get
            {
                return _StoryId;
            }
            set
            {
                ReportPropertyChanging("StoryId");
                _StoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StoryId");
            }
        }
        private global::System.Int32 _StoryId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Unlike Sprints.Description, a story's description is required, so assigning null
                // throws a ConstraintException here.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Acceptance
        {
            get
            {
                return _Acceptance;
            }
            set
            {
                ReportPropertyChanging("Acceptance");
                // Passing true allows null, as it does for every optional string in these classes.
                _Acceptance = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Acceptance");
            }
        }
        private global::System.String _Acceptance;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;

        /// <summary>
        /// A Nullable int lets the column hold null instead of 0, and SetValidValue passes null
        /// through for nullable types.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Estimate
        {
            get
            {
                return _Estimate;
            }
            set
            {
                ReportPropertyChanging("Estimate");
                _Estimate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Estimate");
            }
        }
        private Nullable<global::System.Int32> _Estimate;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                ReportPropertyChanging("Priority");
                _Priority = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Priority");
            }
        }
        private Nullable<global::System.Int32> _Priority;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String RequestedBy
        {
            get
            {
                return _RequestedBy;
            }
            set
            {
                ReportPropertyChanging("RequestedBy");
                _RequestedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RequestedBy");
            }
        }
        private global::System.String _RequestedBy;

        /// <summary>
        /// Required like Title, so a story cannot be created or edited with a null creator.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModifiedBy");
            }
        }
        private global::System.String _ModifiedBy;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reads and writes the Value of the same EntityReference that SprintsReference exposes.
        /// The getter returns null when no sprint is linked or the sprint has not been loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Stories_Sprints", "Sprints")]
        public Sprints Sprints
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sprints>("BackLoggerModel.FK_Stories_Sprints", "Sprints").Value;
            }
            // Setting a sprint moves the story to that sprint, and the relationship keeps the
            // sprint's Stories collection in step. Setting null unlinks it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sprints>("BackLoggerModel.FK_Stories_Sprints", "Sprints").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides it from designers. It gives access to Load and IsLoaded when the
        /// sprint was not brought in with the story.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Sprints> SprintsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sprints>("BackLoggerModel.FK_Stories_Sprints", "Sprints");
            }
            set
            {
                // Null is ignored here, as in the other reference setters, so the existing
                // reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Sprints>("BackLoggerModel.FK_Stories_Sprints", "Sprints", value);
                }
            }
        }

        /// <summary>
        /// Many side of FK_Tasks_Stories. A task added to this collection gets this story in its
        /// own Stories reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Tasks_Stories", "Tasks")]
        public EntityCollection<Tasks> Tasks
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tasks>("BackLoggerModel.FK_Tasks_Stories", "Tasks");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tasks>("BackLoggerModel.FK_Tasks_Stories", "Tasks", value);
                }
            }
        }

        /// <summary>
        /// The one effort on FK_Stories_Efforts. Details includes Stories.Efforts, so for stories
        /// loaded there this is filled without another query.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Stories_Efforts", "Efforts")]
        public Efforts Efforts
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Efforts>("BackLoggerModel.FK_Stories_Efforts", "Efforts").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Efforts>("BackLoggerModel.FK_Stories_Efforts", "Efforts").Value = value;
            }
        }
        /// <summary>
        /// Raw reference for the effort link, used for Load or IsLoaded checks, like
        /// SprintsReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Efforts> EffortsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Efforts>("BackLoggerModel.FK_Stories_Efforts", "Efforts");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Efforts>("BackLoggerModel.FK_Stories_Efforts", "Efforts", value);
                }
            }
        }
        /// <summary>
        /// The one product on FK_Stories_Products. Details does not include this path, so on its
        /// stories this is null unless the product is already tracked by the context.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Stories_Products", "Products")]
        public Products Products
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products>("BackLoggerModel.FK_Stories_Products", "Products").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products>("BackLoggerModel.FK_Stories_Products", "Products").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Products> ProductsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Products>("BackLoggerModel.FK_Stories_Products", "Products");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Products>("BackLoggerModel.FK_Stories_Products", "Products", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// A task within a story, with a required title, optional notes, estimate and actual figures,
    /// and an Active flag. It belongs to at most one story through FK_Tasks_Stories.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BackLoggerModel", Name="Tasks")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Tasks : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Tasks object.
        /// </summary>
        /// <param name="taskId">Initial value of the TaskId property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Tasks CreateTasks(global::System.Int32 taskId, global::System.String title, global::System.Boolean active)
        {
            // Sets only the key, Title and Active, which are mapped as non-nullable. Notes,
            // Estimate and Actual stay null.
            Tasks tasks = new Tasks();
            tasks.TaskId = taskId;
            tasks.Title = title;
            tasks.Active = active;
            return tasks;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TaskId
        {
            get
            {
                return _TaskId;
            }
            set
            {
                ReportPropertyChanging("TaskId");
                _TaskId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TaskId");
            }
        }
        private global::System.Int32 _TaskId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                ReportPropertyChanging("Notes");
                _Notes = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Notes");
            }
        }
        private global::System.String _Notes;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Estimate
        {
            get
            {
                return _Estimate;
            }
            set
            {
                ReportPropertyChanging("Estimate");
                _Estimate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Estimate");
            }
        }
        private Nullable<global::System.Int32> _Estimate;

        /// <summary>
        /// Nullable like Estimate, so a task can hold an estimate without an actual value, or
        /// neither.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Actual
        {
            get
            {
                return _Actual;
            }
            set
            {
                ReportPropertyChanging("Actual");
                _Actual = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Actual");
            }
        }
        private Nullable<global::System.Int32> _Actual;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Holds a single story: the one this task belongs to. It is null when none is linked or
        /// the story has not been loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Tasks_Stories", "Stories")]
        public Stories Stories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stories>("BackLoggerModel.FK_Tasks_Stories", "Stories").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stories>("BackLoggerModel.FK_Tasks_Stories", "Stories").Value = value;
            }
        }
        /// <summary>
        /// Reference behind the Stories property above. Assigning a non-null reference installs it,
        /// and null is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Stories> StoriesReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Stories>("BackLoggerModel.FK_Tasks_Stories", "Stories");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Stories>("BackLoggerModel.FK_Tasks_Stories", "Stories", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// An entity with a key, required title and Active flag. Stories point to it through
    /// FK_Stories_Efforts, so one effort can be shared by many stories.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BackLoggerModel", Name="Efforts")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Efforts : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Efforts object.
        /// </summary>
        /// <param name="effortId">Initial value of the EffortId property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Efforts CreateEfforts(global::System.Int32 effortId, global::System.String title, global::System.Boolean active)
        {
            // Sets all three non-nullable properties. No optional scalars exist on this type.
            Efforts efforts = new Efforts();
            efforts.EffortId = effortId;
            efforts.Title = title;
            efforts.Active = active;
            return efforts;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EffortId
        {
            get
            {
                return _EffortId;
            }
            set
            {
                ReportPropertyChanging("EffortId");
                _EffortId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EffortId");
            }
        }
        private global::System.Int32 _EffortId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Inverse of Stories.Efforts. It holds only stories tracked by this context, and
        /// relationship fixup keeps both sides in step when either one changes.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Stories_Efforts", "Stories")]
        public EntityCollection<Stories> Stories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Stories>("BackLoggerModel.FK_Stories_Efforts", "Stories");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Stories>("BackLoggerModel.FK_Stories_Efforts", "Stories", value);
                }
            }
        }
        #endregion
    }
    

    /// <summary>
    /// Shaped like Efforts: key, required title and Active flag. Stories point to it through
    /// FK_Stories_Products.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BackLoggerModel", Name="Products")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Products : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Products object.
        /// </summary>
        /// <param name="productId">Initial value of the ProductId property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Products CreateProducts(global::System.Int32 productId, global::System.String title, global::System.Boolean active)
        {
            // Sets all three non-nullable properties, so the object passes the setters' null
            // checks before it is added.
            Products products = new Products();
            products.ProductId = productId;
            products.Title = title;
            products.Active = active;
            return products;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                ReportPropertyChanging("ProductId");
                _ProductId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductId");
            }
        }
        private global::System.Int32 _ProductId;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Title
        {
            get
            {
                return _Title;
            }
            set
            {
                ReportPropertyChanging("Title");
                _Title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Title");
            }
        }
        private global::System.String _Title;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Inverse of Stories.Products. Like the other collections, it lists only stories tracked
        /// by this context until it is loaded.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BackLoggerModel", "FK_Stories_Products", "Stories")]
        public EntityCollection<Stories> Stories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Stories>("BackLoggerModel.FK_Stories_Products", "Stories");
            }
            set
            {
                // Null is ignored, so this collection can be installed but not removed.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Stories>("BackLoggerModel.FK_Stories_Products", "Stories", value);
                }
            }
        }
        #endregion
    }
    
    #endregion

    
}

/*
 * Provides the shared core for feature modules of an extension driver. A subclass registers its UI
 * elements, types, properties and, optionally, events during construction. This base class keeps
 * two lookup tables: one maps command keys to handlers, and the other maps property keys to setter
 * actions. The driver routes incoming calls through DoCommand and SetModulePropertyValue, which
 * dispatch to those tables and return an Error result for unknown keys. Registering a property
 * also creates a matching string property on the driver, translations go into the driver's
 * dictionary, and Commit hands control back to the driver.
 */
using System;
using System.Collections.Generic;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using WelvoLio;
using WelvoLio.UiDefinitions;

namespace WelvoLio
{
    public abstract  class BaseExtensionModule
    {
        protected LcBaseExtension Driver;
        protected dynamicevents DriverEvents;

       /// <summary>
       /// Keyed by object id; this class never adds to it, so SupportsObject returns false until a
       /// subclass fills it.
       /// </summary>
       protected Dictionary<string, ObjectValue> _objectIdStore = new Dictionary<string, ObjectValue>();

        /// <summary>
        /// An list of all modules action selectors
        /// </summary>

        protected List<Actionselector> ActionsSelectors = new List<Actionselector>();

        /// <summary>
        /// An list of all modules Confirmation
        /// </summary>



        protected List<Confirmation> Confirmations = new List<Confirmation>();

        /// <summary>
        /// An list of all modules Layouts
        /// </summary>
        protected List<Layout> Layouts = new List<Layout>();

        /// <summary>
        /// An list of all modules UIElements
        /// </summary>
        protected List<baseElement> MainPageElements = new List<baseElement>();


        /// <summary>
        /// An list of all modules settings UIElements
        /// </summary>
        protected List<baseElement> SettingElements = new List<baseElement>();



        /// <summary>
        /// An dictionary of all modules commands
        /// </summary>
        public Dictionary<string, Func<string[], IOperationResult>> Commands = new Dictionary<string, Func<string[], IOperationResult>>(); //the list(delegate) of all commands

        /// <summary>
        /// An dictionary of all modules property actions
        /// </summary>
        public Dictionary<string, Func<object, string, IOperationResult>> PropertiesWithActions = new Dictionary<string, Func<object, string, IOperationResult>>();

        /// <summary>
        /// Inherted classes must add all properties, user interface elements, types, 
        /// </summary>
        protected abstract void AddProperties();

        protected abstract void AddUserInterfaceElements();

        public abstract List<Layout> GetLayouts();

        public abstract List<baseElement> GetMainPageElements();

        public abstract List<baseElement> GetSettingElements();

        protected abstract void AddTypes();

        public abstract IEnumerable<Confirmation> GetConfirmations();

        public abstract IEnumerable<Actionselector> GetActionSelectors();

        public abstract baseElement GetIndexedSettingElements(string id, string buttonName);

        /// <summary>
        /// Driver, AssignCommandKey and DriverEvents are set before Initialise so the registration
        /// hooks can use them. The hooks are virtual calls made from the base constructor, so they
        /// run before any subclass constructor body, and state that body sets is not yet available.
        /// </summary>
        public BaseExtensionModule(LcBaseExtension driver, string assignCommandKey, dynamicevents driverevents)
        {
            this.Driver = driver;
            this.AssignCommandKey = assignCommandKey;
            this.DriverEvents = driverevents;
            this.Initialise();
        }

        /// <summary>
        /// Leaves DriverEvents null and skips AddEvents, so modules built this way register no
        /// event handlers.
        /// </summary>
        public BaseExtensionModule(LcBaseExtension driver, string assignCommandKey)
        {
            this.Driver = driver;
            this.AssignCommandKey = assignCommandKey;
            this.InitialiseNoEvents();
        }

        public string AssignCommandKey { get; }

        private void Initialise()
        {
            this.AddUserInterfaceElements();
            this.AddTypes();
            this.AddProperties();
            this.AddEvents();

        }

        private void InitialiseNoEvents()
        {
            this.AddUserInterfaceElements();
            this.AddTypes();
            this.AddProperties();
        }

        protected virtual void AddEvents()
        {

        }





        /// <summary>
        /// Forwards to the driver's ModuleCommit; what gets committed is decided there.
        /// </summary>
        protected void Commit()
        {
            Driver.ModuleCommit();
        }


        /// <summary>
        /// Adds a string property to the driver with an attached action, unless the property key is already registered
        /// </summary>
        /// <param name="propertyKey">A unique string used to determine the property to action</param>
        /// <param name="func">This is the action to run when the property value is set on the driver</param>
        public void AddPropertyActionPair(string propertyKey, Func<object, string, IOperationResult> func)
        {
            // A repeated key is ignored entirely: the first action stays and the driver property
            // is not created again, so each key maps to one driver property and one action. The
            // property starts as an empty string.
            if (!this.PropertiesWithActions.ContainsKey(propertyKey))
            {
                Driver.AddStringProperty(propertyKey, string.Empty);

                this.PropertiesWithActions.Add(propertyKey, func);
            }
        }

        /// <summary>
        /// Same as the overload above, but the driver property starts with the given value, for
        /// example "1"; on a repeated key that value is discarded too.
        /// </summary>
        public void AddPropertyActionPair(string propertyKey, Func<object, string, IOperationResult> func, string value)
        {
            if (!this.PropertiesWithActions.ContainsKey(propertyKey))
            {

                Driver.AddStringProperty(propertyKey, value);

                this.PropertiesWithActions.Add(propertyKey, func);
            }
        }




        /// <summary>
        /// Duplicate command keys are silently ignored, keeping the first handler.
        /// </summary>
        public void AddCommand(string commandKey, Func<string[], IOperationResult> method)
        {
            if (!this.Commands.ContainsKey(commandKey))
                this.Commands.Add(commandKey, method);


        }

        /// <summary>
        /// Writes straight into the driver's translations dictionary, so all modules built on the
        /// same driver share one key space per culture.
        /// </summary>
        public void AddTranslation(string culture, string key, string translationvalue)
        {
            Driver.translationsDictionary.AddTranslation(culture, key, translationvalue);

        }

        public void AddTranslation(string culture, KeyValuePair<string, string> TranslationsPair)
        {
            Driver.translationsDictionary.AddTranslation(culture, TranslationsPair.Key, TranslationsPair.Value);

        }

        /// <summary>
        /// Looks the command up in Commands and passes the parameter array through unchanged; an
        /// unknown command returns an Error OperationResult instead of throwing.
        /// </summary>
        public virtual IOperationResult DoCommand(string command, string[] parameters)
        {
            if (this.Commands.ContainsKey(command))
                return this.Commands[command](parameters);
            else
                return new OperationResult(OperationResultCode.Error, "Error in Scheduling Command not found");
        }

        /// <summary>
        /// Dispatches to the action registered by AddPropertyActionPair. The value is passed as
        /// object, so value types get boxed, and the key is passed too, so one action can serve
        /// several keys. Unknown keys give an Error result.
        /// </summary>
        public virtual IOperationResult SetModulePropertyValue<T>(string propertyKey, T value)
        {
            if (this.PropertiesWithActions.ContainsKey(propertyKey))
                return this.PropertiesWithActions[propertyKey](value, propertyKey);
            else
                return new OperationResult(OperationResultCode.Error, "Error in Module Property not found");
        }

        /// <summary>
        /// Lookup and call match the two-argument overload.
        /// </summary>
        public virtual IOperationResult SetModulePropertyValue<T>(string ObjectId, string propertyKey, T value)
        {
            if (this.PropertiesWithActions.ContainsKey(propertyKey))
                return this.PropertiesWithActions[propertyKey](value, propertyKey);
            else
                return new OperationResult(OperationResultCode.Error, "Error in Module Property not found");
        }

        /// <summary>
        /// Lets callers check a key before SetModulePropertyValue, which would otherwise return an
        /// Error result.
        /// </summary>
        public bool SupportsPropertyKeyAction(string propertykey)
        {
            return this.PropertiesWithActions.ContainsKey(propertykey);
        }

        public bool SupportsCommand(string command)
        {
            return this.Commands.ContainsKey(command);
        }

        public bool SupportsObject(string objectId)
        {
            return this._objectIdStore.ContainsKey(objectId);
        }
    }
}

using System;
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace WelvoLio
{
    /// <summary>
    /// French culture table; each Add throws if a key is repeated, so every key may appear only
    /// once in this constructor.
    /// </summary>
    public class WelvoLioTranlations_frFr : WelvoLioCultureBase
    {
        /// <summary>
        /// Sets the Translations for French Localization.
        /// </summary>

        public WelvoLioTranlations_frFr()
        {
            // The WELVOLIOBELOW and WELVOLIOEND entries map to themselves and bracket the shared
            // keys, so entries added between them are the common set for this culture.
            Add("WELVOLIOBELOW", "WELVOLIOBELOW");

            Add("deviceonline", "Appareil en ligne");
            Add("deviceoffline", "Appareil hors ligne");
            Add("UserIntSettings", "Paramètres de l'interface utilisateur");
            Add("passwordPage", "Mot de passe");
            Add("passwordsubheaderText", "Mot de passe");
            Add("CancelLabel", "Annuler");
            Add("YesLabel", "Oui");
            Add("firstusewarning", "Première utilisation configurer maintenant");
            Add("subheaderText", "Entrez votre passe d'utilisateur avancé");
            Add("textEntryObscuredLabel", "Mot de passe utilisateur avancé");
            Add("reset", "Réinitialiser le Driver");
            Add("EnableHomeTile", "Afficher sur la page d'accueil");
            Add("EnableHomeTile2nd", "Activer ou désactiver la vignette de la page d'accueil");
            Add("EnableSettingsPassword", "Contrôle du mot de passe des paramètres");
            Add("EnableSettingsPassword2", "Exiger un mot de passe pour accéder aux paramètres");
            Add("logout", "Se déconnecter");
            Add("DriverStatus", "Statut");
            Add("SaveLicenceKey", "Enregistrer la nouvelle clé de licence");
            Add("HardwareDebugEnable", "Activation du débogage matériel");
            Add("HardwareDebugEnableDescription", "Activation du débogage matériel");
            Add("DriverSettings", "Paramètres du Driver");
            Add("HardwareSettingsText", "Paramètres matériels");
            Add("HarwareButton", "Matériels");
            Add("CurrentHardware", "Matériel actuel");
            Add("HardwareHeaderText", "Matériel actuellement sélectionné");
            Add("ChangeHardwareText", "Modifier le matériel sélectionné");
            Add("HardwarePage", "Matériel");
            Add("DriverSettingsText", "Paramètres Driver");
            Add("SettingsButton", "Paramètres");
            Add("LicenceButton", "Gérer la licence");
            Add("FeaturesButton", "Gérer les fonctionnalités");
            Add("LicenceSettingsText", "Paramètres de licence");
            Add("LicenceConfirm", "S'il vous plaît");
            Add("LicenceCancel", "Annuler");
            Add("LicencePage", "Driver Licence");
            Add("LicenceheaderText", "Gestion des licence");
            Add("LicenceKey", "Clé de licence");
            Add("Deactivate", "Driver Activé");
            Add("Activate", "Driver De-Activé");
            Add("updateGUI", "Actualiser l'interface utilisateur");
            Add("Enter", "D'accès Paramètres");
            Add("BDEBUG", "Informations sur la licence");
            Add("Configuration", "Paramètres");
            Add("SettingsLabel", "Paramètres");
            Add("resetDriverMessage", "Réinitialiser le driver pour masquer tous les boutons et recommencer la configuration");
            Add("resetDriverCancelLabel", "Annuler");
            Add("resetDriverProceedLabel", "Confirmer");
            Add("CheckLicence", "Vérifier Licence");
            Add("LicenceCheckedinToday", "Licence enregistrée aujourd'hui");
            Add("ProductInfoText", "Information produit");
            Add("UserTransSettings", "Traductions");
            Add("ChangeTrans", "Modifier la langue");

            // Closing marker paired with WELVOLIOBELOW; keep new common keys above it.
            Add("WELVOLIOEND", "WELVOLIOEND");
        }
    }

    /// <summary>
    /// A dictionary keyed by the translation string used by the NewUser Interface family of functions.
    /// </summary>
    public class WelvoLioCultureBase : Dictionary<string, string>
    {
        /// <summary>
        /// Not set by the culture constructors, so it stays at DateTime.MinValue until
        /// UpdateLastModifiedTime is called for the culture.
        /// </summary>
        public DateTime LastModifiedTime { get; set; }
    }

    /// <summary>
    /// A dictionary (List of Key Value Pairs) keyed by Culture (Language) of WelvoLioCultureBase containing the actual translation for each language
    /// </summary>
    public class WelvoLioTranslations : Dictionary<string, WelvoLioCultureBase>
    {
        /// <summary>
        /// Only en-US is registered here; French and Spanish tables must be registered through
        /// AddCulture before lookups or AddTranslation will find them.
        /// </summary>
        public WelvoLioTranslations()
        {
            Add("en-US", new WelvoLioTranlationsEnUs());
        }

        /// <summary>
        /// Add a new culture to list of Cultures
        /// </summary>
        /// <param name="culture">Culture (language) in "os-XX" format</param>
        /// <param name="culturebase">Translations for the culture</param>
        public void AddCulture(string culture, WelvoLioCultureBase culturebase)
        {
            // Dictionary.Add throws if the culture is already registered, so each culture can be
            // added once only.
            Add(culture, culturebase);
        }

        /// <summary>
        /// Add a new translation
        /// </summary>
        /// <param name="culture">Culture (language) in "os-XX" format</param>
        /// <param name="keypair">Translation tag keyed to <c>string</c> for translation</param>
        public void AddTranslation(string culture, KeyValuePair<string, string> keypair)
        {
            AddTranslation(culture, keypair.Key, keypair.Value);
        }

        /// <summary>
        /// Add a new translation
        /// </summary>
        /// <param name="culture">Culture (language) in "os-XX" format</param>
        /// <param name="key">Translation tag</param>
        /// <param name="translation"><c>string</c> that will replace the translation tag when translated</param>
        public void AddTranslation(string culture, string key, string translation)
        {
            // A null key or culture is ignored silently rather than throwing.
            if (key == null || culture == null)
                return;
            // Drops only the first character, on the assumption that a key containing a caret
            // starts with it; "^title" becomes "title", but "ab^c" becomes "b^c".
            if (key.Contains("^"))
                key = key.Substring(1);
            // An unknown culture is only logged and the translation is dropped.
            if (!ContainsKey(culture))
            {
                ErrorLog.Notice("WelvoLio Culture not supported");
            }
            else if (this[culture].ContainsKey(key))
            {
                // An existing key is overwritten, so later translations win over the built-in
                // text.
                this[culture][key] = translation;
            }
            else
            {
                this[culture].Add(key, translation);
            }
        }

        /// <summary>
        /// Gets the last modified time of a culture
        /// </summary>
        /// <param name="culture">Culture (language) in "os-XX" format</param>
        /// <returns>The last modified time, or the current time if the culture is unknown</returns>
        public DateTime GetLastModifiedTime(string culture)
        {
            // Returning the current time for null or unknown cultures makes them look freshly
            // modified to any caller comparing timestamps.
            if (culture == null)
                return DateTime.Now;
            if (ContainsKey(culture))
                return this[culture].LastModifiedTime;
            return DateTime.Now;
        }

        /// <summary>
        /// Unknown or null cultures are ignored, so the time is only stored for registered
        /// cultures.
        /// </summary>
        public void UpdateLastModifiedTime(string culture, DateTime lastModifiedTime)
        {
            if (culture == null)
                return;
            if (ContainsKey(culture))
                this[culture].LastModifiedTime = lastModifiedTime;
        }

        /// <summary>
        /// Passing null throws from ContainsKey, unlike the other methods here, which check for
        /// null first.
        /// </summary>
        public bool SupportsCulture(string culture)
        {
            return ContainsKey(culture);
        }
    }

    /// <summary>
    /// Spanish culture table; unlike the French one it has no WELVOLIOBELOW/WELVOLIOEND markers and
    /// no UserTransSettings key.
    /// </summary>
    public class WelvoLioTranlations_esES : WelvoLioCultureBase
    {
        /// <summary>
        /// Sets the Translations for Spanish Localization.
        /// </summary>
        public WelvoLioTranlations_esES()
        {
            Add("deviceonline", "Dispositivo en línea");
            Add("deviceoffline", "Dispositivo fuera de línea");
            Add("UserIntSettings", "Configuración de la interfaz de usuario");
            Add("passwordPage", "Página de contraseña");
            Add("passwordsubheaderText", "Clave");
            Add("CancelLabel", "Cancelar");
            Add("YesLabel", "Sí");
            Add("firstusewarning", "Primera vez Use Configurar ahora");
            Add("subheaderText", "Ingrese su Pase de usuario avanzado");
            Add("textEntryObscuredLabel", "Contraseña de usuario avanzada");
            Add("reset", "Restablecimiento del controlador");
            Add("EnableHomeTile", "Pantalla en la página de inicio");
            Add("EnableHomeTile2nd", "Habilitar o deshabilitar el mosaico de la página de inicio");
            Add("EnableSettingsPassword", "Configuración de control de contraseña");
            Add("EnableSettingsPassword2", "Requerir contraseña para acceder a la configuración");
            Add("logout", "Cerrar sesión");
            Add("DriverStatus", "Estado");
            Add("SaveLicenceKey", "Guardar nueva clave de licencia");
            Add("HardwareDebugEnable", "Hardwarguenable");
            Add("HardwareDebugEnableDescription", "HardwaredebugenableScription");
            Add("DriverSettings", "Configuración del conductor");
            Add("HardwareSettingsText", "Configuración de hardware");
            Add("HarwareButton", "Ajustes");
            Add("CurrentHardware", "Hardware actual");
            Add("HardwareHeaderText", "Hardware seleccionado actual");
            Add("ChangeHardwareText", "Cambiar hardware seleccionado");
            Add("HardwarePage", "Hardware del controlador");
            Add("DriverSettingsText", "Configuración del conductor");
            Add("SettingsButton", "Ajustes");
            Add("LicenceButton", "Administrar licencia");
            Add("FeaturesButton", "Administrar características");
            Add("LicenceSettingsText", "Configuración de licencia");
            Add("LicenceConfirm", "Por favor");
            Add("LicenceCancel", "Cancelar");
            Add("LicencePage", "Licencia de conducir");
            Add("LicenceheaderText", "Administración de licencias de conducir");
            Add("LicenceKey", "Clave de licencia de conducir");
            Add("Deactivate", "Conductor activado");
            Add("Activate", "Conductor desactivado");
            Add("updateGUI", "Actualización de la interfaz de usuario");
            Add("Enter", "Configuración de acceso");
            Add("BDEBUG", "Información de la licencia");
            Add("Configuration", "Ajustes");
            Add("SettingsLabel", "Ajustes");
            Add("resetDriverMessage", "Restablecer el controlador para ocultar todos los botones y comenzar a configurar nuevamente");
            Add("resetDriverCancelLabel", "Cancelar");
            Add("resetDriverProceedLabel", "Confirmar");
            Add("CheckLicence", "Comprobar la licencia");
            Add("LicenceCheckedinToday", "Licencia registrada hoy");
            Add("ProductInfoText", "Información del producto");
            Add("ChangeTrans", "Lenguaje de edición");
        }
    }
}

/*
 * Groups licensable features under one collection SKU, so a single silver key can unlock them all
 * while each feature keeps its own unlock and lock routes. The constructor registers the features
 * listing and silver unlock routes and creates driver properties named from the SKU. Create and
 * CreateSubscription then add features and their per-feature routes. TryUnlockSilver activates the
 * silver key online and unlocks every feature, and CheckSilverFeature restores that state from a
 * stored hash. LoadFeatureLicences reapplies saved per-feature keys, so features must be created
 * before either of these runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharp;
using Newtonsoft.Json;

namespace WelvoLio;

public class
    FeatureCollection //this is just a grouping of Features so that they can be unlocked by the same Silver Licence.
{
    public ConfigApi ConfigApi;

    /// <summary>
    /// Only Create and CreateSubscription take this lock; reads and unlocks of Features do not.
    /// </summary>
    private readonly object _mLock = new();

    /// <summary>
    /// Keyed by feature SKU. FeatureHandler holds this same dictionary object for its GET
    /// responses.
    /// </summary>
    public Dictionary<string, LCFeature> Features = new();

    internal FeatureCollection(string collectioname, ILCLicence licence, ConfigApi configApi, Controller controller,
        LcBaseExtension driver)
    {
        FeatureCollectionSku = collectioname;
        Driver = driver;
        cwscontroller = controller;
        ConfigApi = configApi;
        // A collection named "Audio" gets the SilverID "SILVERKEY-Audio". This value is the
        // activation id and also the prefix of the string that gets hashed.
        SilverID = "SILVERKEY-" + collectioname;
        driverLicence = licence;

        // Post = false is passed to both handlers, and its effect is decided inside
        // AuthenticationPolicy.
        var policy = new AuthenticationPolicy
        {
            Post = false
        };

        ConfigApi.AddAPIRoutes(new FeatureHandler(Features, Driver, "config/features", "GET Features ", cwscontroller,
            policy));

        ConfigApi.AddAPIRoutes(new FeatureUnlockSilver(this, Driver, driverLicence, "config/features/unlock/silver",
            "POST Unlock Features ", cwscontroller, policy));
        // Runs last, after FeatureCollectionSku is set, because the property names are built from
        // it.
        AddProperties();
    }

    public bool SilverFeatureUnlockedBool { get; set; }

    private protected Controller cwscontroller;

    /// <summary>
    /// Builds a new snapshot on each read, mapping each feature SKU to that feature's
    /// FeatureLicenceKey.
    /// </summary>
    public Dictionary<string, string> FeatureKeys
    {
        get
        {
            return Features.ToDictionary(feature => feature.Key, feature => feature.Value.FeatureLicenceKey);
        }
    }

    protected string SilverID { get; set; }
    public string FeatureCollectionSku { get; set; }
    public string SilverLicenceKey { get; set; }
    public ILCLicence driverLicence { get; set; }
    public LcBaseExtension Driver { get; set; }
    public string SilverHash { get; set; }

    public string SilverHashProperty { get; set; }
    public string SilverUnlockedKeyProperty { get; set; }
    public string SilverLicenceKeyProperty { get; set; }
    public string SilverUnlockingKeyProperty { get; set; }
    public string SilverLockedKeyProperty { get; set; }
    public string SilverLicenceMessageProperty { get; set; }

    public event EventHandler SilverFeatureUnlocked;
    public event EventHandler SilverFeatureUnlockFailed;
    public event EventHandler SilverFeatureSaveRequired;

    private void AddProperties()
    {
        // SKU "Audio" gives names such as "SilverHashPropertyXAudio", so several collections on
        // one driver keep separate properties.
        SilverHashProperty = "SilverHashPropertyX" + FeatureCollectionSku;
        SilverUnlockedKeyProperty = "SilverUnlockedKeyPropertyX" + FeatureCollectionSku;
        SilverLicenceKeyProperty = "SilverLicenceKeyPropertyX" + FeatureCollectionSku;
        SilverUnlockingKeyProperty = "SilverUnlockingKeyPropertyX" + FeatureCollectionSku;
        SilverLockedKeyProperty = "SilverLockedKeyPropertyX" + FeatureCollectionSku;
        SilverLicenceMessageProperty = "SilverLicenceMessagePropertyX" + FeatureCollectionSku;

        // At construction SilverHash and SilverLicenceKey are still null and the unlocked flag is
        // false. The unlocked property therefore starts false and the locked property true.
        Driver.AddStringProperty(SilverHashProperty, SilverHash);
        Driver.AddBoolProperty(SilverUnlockedKeyProperty, SilverFeatureUnlockedBool);
        Driver.AddStringProperty(SilverLicenceKeyProperty, SilverLicenceKey);
        Driver.AddBoolProperty(SilverUnlockingKeyProperty, false);
        Driver.AddBoolProperty(SilverLockedKeyProperty, !SilverFeatureUnlockedBool);
        Driver.AddStringProperty(SilverLicenceMessageProperty, string.Empty);
    }

    public void Create(string featureSku, string name)
    {
        lock (_mLock)
        {
            // New features start locked with an empty hash.
            var feature = new LCFeature(Driver, FeatureCollectionSku, featureSku)
            {
                Hash = string.Empty,
                Name = name,
                UnLocked = false
            };
            // Add throws on a duplicate SKU before any route is registered, so a repeated SKU adds
            // no routes.
            Features.Add(featureSku, feature);

            var policy = new AuthenticationPolicy
            {
                Post = false
            };

            // Each feature gets an unlock route at config/feature/unlock/ plus its SKU, and a lock
            // route at config/feature/lock/ plus its SKU.
            ConfigApi.AddAPIRoutes(new FeatureUnlock(feature, Driver, driverLicence,
                "config/feature/unlock/" + featureSku, "POST Attempt Unlock Feature ", cwscontroller,
                policy));

            ConfigApi.AddAPIRoutes(new FeatureUnlink(feature, Driver, driverLicence, "config/feature/lock/" + featureSku,
                "POST Attempt Lock Feature ", cwscontroller, policy));
        }
    }

    public void CreateSubscription(string featureSku, string name)
    {
        lock (_mLock)
        {
            // Same as Create, but the feature is flagged IsSubScriptionBased and its lock route is
            // config/feature/unlink/ plus the SKU.
            var feature = new LCFeature(Driver, FeatureCollectionSku, featureSku)
            {
                Hash = string.Empty,
                Name = name,
                UnLocked = false,
                IsSubScriptionBased = true
            };
            Features.Add(featureSku, feature);

            var policy = new AuthenticationPolicy
            {
                Post = false
            };
            ConfigApi.AddAPIRoutes(new FeatureUnlock(feature, Driver, driverLicence,
                "config/feature/unlock/" + featureSku, "POST Attempt Unlock Feature ", cwscontroller,
                policy));

            ConfigApi.AddAPIRoutes(new FeatureUnlink(feature, Driver, driverLicence,
                "config/feature/unlink/" + featureSku, "POST Unlink and Lock Feature ", cwscontroller, policy));
        }
    }

    /// <summary>
    /// The key is stored before activation, so it is kept even when activation fails. The catch
    /// only logs, so if the request throws the caller gets the defaults: Success false and "Feature
    /// Not Found".
    /// </summary>
    public FeatureLicenceResponse TryUnlockSilver(string featureLicenceKey, string driverLicenceKey)
    {
        SilverLicenceKey = featureLicenceKey;
        var response = new FeatureLicenceResponse();
        response.Success = false;
        response.message = "Feature Not Found";

        try
        {
            // Blocks the calling thread until the licence request completes. The last argument is
            // SilverID followed by the driver licence key, the same concatenation that
            // CheckSilverFeature hashes.
            var resp = LicenceTools
                .licencereq("activate", featureLicenceKey, SilverID, SilverID + driverLicenceKey).GetAwaiter()
                .GetResult();
            if (resp.status == "success")
            {
                SilverHash = resp.hash;
                response.Success = true;
                response.message = resp.message;
                foreach (var feature in Features)
                {
                    // Every feature in the collection is unlocked, whatever state its own key is
                    // in.
                    feature.Value.UnLock();
                }

                // Handlers run before SilverFeatureUnlockedBool is set, so during the event they
                // still read its earlier value. The failure path works the same way.
                OnSilverFeatureUnlocked();
            }
            else
            {
                response.Success = false;
                response.message = resp.message;
                OnSilverFeatureUnlockFailed();
            }
        }
        catch (Exception e)
        {
            ErrorLog.Error($"[LCD] Error Applying Feature Key {e}");
        }

        return response;
    }

    /// <summary>
    /// Makes no request: the stored hash is compared with LicenceTools.Hash of SilverID plus the
    /// licence key, and on a match every feature unlocks. With SilverID "SILVERKEY-Audio" and key
    /// "K1", the hashed input is "SILVERKEY-AudioK1". SilverFeatureUnlockedBool and the events are
    /// left unchanged.
    /// </summary>
    public bool CheckSilverFeature(string Hash, string LicenceKey)
    {
        var feature = Hash == LicenceTools.Hash(SilverID + LicenceKey, 1);
        if (feature)
        {
            foreach (var licence in Features)
            {
                licence.Value.UnLock();
            }
        }

        return feature;
    }

    protected virtual void OnSilverFeatureUnlocked()
    {
        SilverFeatureUnlocked?.Invoke(this, EventArgs.Empty);
        SilverFeatureUnlockedBool = true;
    }

    protected virtual void OnSilverFeatureUnlockFailed()
    {
        SilverFeatureUnlockFailed?.Invoke(this, EventArgs.Empty);
        SilverFeatureUnlockedBool = false;
    }

    /// <summary>
    /// Unknown feature codes are ignored.
    /// </summary>
    public void UpdateHash(string sipFeatureCode, string driverSettingsSipHash)
    {
        if (Features.ContainsKey(sipFeatureCode)) Features[sipFeatureCode].Hash = driverSettingsSipHash;
    }

    /// <summary>
    /// Saved keys for SKUs not yet created are skipped. Each match is tried against
    /// Driver.Licence's key rather than driverLicence's.
    /// </summary>
    public void LoadFeatureLicences(Dictionary<string, string> driverSettingsFeatureKeys)
    {
        foreach (var key in driverSettingsFeatureKeys.Where(feature => Features.ContainsKey(feature.Key)))
        {
            Features[key.Key].TryUnlock(key.Value, Driver.Licence.LicenceKey);
        }

    }
}

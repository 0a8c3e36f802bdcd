/*
 * Implements the Framework.Axolotl interfaces on top of the Org.Taltavo.Libaxolotl Java binding
 * and keeps all protocol state in one SQLite file per registration id. Constructor must run before
 * any other member: it picks or checks the registration id, creates an identity key pair for a new
 * database, and builds the five store objects that the library's session and group builders and
 * ciphers read and write. Encrypt and decrypt calls reuse a cached cipher per peer or per group
 * sender, and ProcessException rethrows library errors as Framework.Axolotl exceptions. The nested
 * Database class opens the file anew for each call and serializes every table access through one
 * static lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Interop;
using Java.Lang;
using Org.Taltavo.Libaxolotl;
using Org.Taltavo.Libaxolotl.Ecc;
using Org.Taltavo.Libaxolotl.Groups;
using Org.Taltavo.Libaxolotl.Groups.State;
using Org.Taltavo.Libaxolotl.Kdf;
using Org.Taltavo.Libaxolotl.Protocol;
using Org.Taltavo.Libaxolotl.State;
using Org.Taltavo.Libaxolotl.Util;
using InvalidKeyException = Org.Taltavo.Libaxolotl.InvalidKeyException;
using InvalidKeyIdException = Org.Taltavo.Libaxolotl.InvalidKeyIdException;
using LegacyMessageException = Org.Taltavo.Libaxolotl.LegacyMessageException;
using NoSessionException = Org.Taltavo.Libaxolotl.NoSessionException;
using IdentityKey = Org.Taltavo.Libaxolotl.IdentityKey;
using IdentityKeyPair = Org.Taltavo.Libaxolotl.IdentityKeyPair;
using static Prilafen.Framework.Axolotl.SignedPreKey;
using static Prilafen.Framework.Axolotl.PreKey;
using SQLite;

[assembly: Xamarin.Forms.Dependency(typeof(Prilafen.Android.AxolotlJava))]
namespace Prilafen.Android {
    /// <summary>
    /// Registered above as the Xamarin.Forms dependency, so shared code reaches it through the
    /// IAxolotl interfaces. Every instance field stays unset until Constructor has run, so calling
    /// any other member first fails on a null store or key pair.
    /// </summary>
    public class AxolotlJava : Framework.Axolotl.IAxolotl, Framework.Axolotl.IAxolotlStatic {
        /// <summary>
        /// Selects the database file through Database.GetPath and is passed to every store, so all
        /// state of one instance lives in that one file.
        /// </summary>
        private int _registrationId;

        /// <summary>
        /// Loaded from the identity store during Constructor. It signs new signed prekeys, and its
        /// public half is what IdentityKeyPair returns.
        /// </summary>
        private IdentityKeyPair _identityKeyPair;

        //Indexed by addresses
        private Dictionary<string, SessionCipher> _sessionCiphers = new Dictionary<string, SessionCipher>();
        /// <summary>
        /// Both cipher caches map a string key to a cipher object that the library reuses across
        /// calls. Session ciphers are keyed by GetSessionAddress and group ciphers by
        /// GetSenderKeyAddress. Each dictionary is locked on itself in its getter.
        /// </summary>
        private Dictionary<string, GroupCipher> _groupCiphers = new Dictionary<string, GroupCipher>();

        /// <summary>
        /// All five stores carry only the registration id and call into Database on every
        /// operation, so the library's reads always see the current rows rather than a cached copy.
        /// </summary>
        private Database.IdentityKeyStore _identityKeyStore;
        private Database.PreKeyStore _preKeyStore;
        private Database.SessionStore _sessionStore;
        private Database.SignedPreKeyStore _signedPreKeyStore;
        private Database.SenderKeyStore _senderKeyStore;

        /// <summary>
        /// Builds the string that keys both _sessionCiphers and the Session table's Address column,
        /// for example name "abc" with device 3 gives "abc-3". Database.DeleteAllSessions splits
        /// this form at its last '-' to get the name back.
        /// </summary>
        static string GetSessionAddress(Org.Taltavo.Libaxolotl.AxolotlAddress address) {
            return address.Name + "-" + address.DeviceId;
        }

        /// <summary>
        /// Builds the key for _groupCiphers and the SenderKey table, joining group id, sender name
        /// and device with '-', for example "g1", "abc", 3 gives "g1-abc-3".
        /// </summary>
        static string GetSenderKeyAddress(SenderKeyName name) {
            return name.GroupId + "-" + name.Sender.Name + "-" + name.Sender.DeviceId;
        }

        /// <summary>
        /// A positive registrationId must already have a database file or NoDatabaseFound is
        /// thrown. Zero or a negative value means create a new account: ids are generated until one
        /// is positive and has no file yet, and then a fresh identity key pair is written.
        /// </summary>
        public void Constructor(int registrationId) {
            var generateNewKeys = false;
            // The loop ends only by a break or a throw. With a given id it runs once; with a
            // generated id it repeats while the id is not positive or its file already exists.
            while(true) {
                _registrationId = registrationId > 0 ? registrationId : GenerateRegistrationId();

                if(_registrationId > 0) {
                    if(!Database.Exists(_registrationId)) {
                        if(registrationId > 0)
                            throw new Framework.Axolotl.NoDatabaseFound("No axolotl database found for Registration ID " + registrationId + ". You will have to recreate it.");
                        // Only a newly generated id with no existing file reaches this, so keys
                        // are generated only for a database that did not exist before.
                        generateNewKeys = true;
                        break;
                    }
                    if(registrationId > 0)
                        break;
                    else Framework.Utils.DebugPrint("Trying to create a database over a database that already exists! Picking a different registration id...");
                }
            }

            // This must come before the stores are built, because the IdentityKeyStore constructor
            // reads the key pair from the database once and keeps it.
            if(generateNewKeys) {
                var keyPair = GenerateIdentityKeyPair();
                Database.SetIdentityKeyPair(_registrationId, keyPair);
            }

            _identityKeyStore = new Database.IdentityKeyStore(_registrationId);
            _preKeyStore = new Database.PreKeyStore(_registrationId);
            _sessionStore = new Database.SessionStore(_registrationId);
            _signedPreKeyStore = new Database.SignedPreKeyStore(_registrationId);
            _senderKeyStore = new Database.SenderKeyStore(_registrationId);

            // A file that exists but has no IdentityKeyPair row yields null here, and the instance
            // refuses to continue.
            _identityKeyPair = _identityKeyStore.IdentityKeyPair;

            if(_identityKeyPair == null)
                throw new Framework.Axolotl.NoDatabaseFound("No axolotl database identity key. We'll have to regenerate the database. Uhoh.");
        }

        /// <summary>
        /// Translates a caught exception into the matching Framework.Axolotl exception. Every path
        /// ends in a throw, so the return null after each catch block that calls it is never
        /// reached. Managed type checks come first; a Java exception that matches none of them goes
        /// on to ProcessJavaException, and anything still unmatched is wrapped in System.Exception
        /// with its full ToString text.
        /// </summary>
        void ProcessException(System.Exception ex) {
            if(ex is InvalidKeyIdException)
                throw new Framework.Axolotl.InvalidKeyIdException(ex.Message);

            if(ex is InvalidKeyException)
                throw new Framework.Axolotl.InvalidKeyException(ex.Message);
        
            if(ex is UntrustedIdentityException)
                throw new Framework.Axolotl.UntrustedIdentityException(ex.Message);
        
            if(ex is LegacyMessageException)
                throw new Framework.Axolotl.LegacyMessageException(ex.Message);

            if(ex is DuplicateMessageException)
                throw new Framework.Axolotl.DuplicateMessageException(ex.Message);

            if(ex is InvalidMessageException)
                throw new Framework.Axolotl.InvalidMessageException(ex.Message);

            if(ex is NoSessionException)
                throw new Framework.Axolotl.NoSessionException(ex.Message);

            // An exception can be a Java.Lang.Exception whose managed type is not one of the bound
            // types tested above; its Java class is then compared instead.
            if(ex is Java.Lang.Exception javaException) {
                if(!ProcessJavaException(javaException))
                    throw new System.Exception(ex.ToString());
            }else
                throw new System.Exception(ex.ToString());
        }

        /// <summary>
        /// Compares the exception's Java class with the class of a newly created instance of each
        /// library exception type. Class equality matches the exact class only, so a subclass of
        /// these exceptions is not mapped. It either throws or returns false, and never returns
        /// true.
        /// </summary>
        bool ProcessJavaException(Java.Lang.Exception exception) {
            if(exception.Class.Equals(new InvalidKeyIdException(null).Class))
                throw new Framework.Axolotl.InvalidKeyIdException(exception.Message);

            if(exception.Class.Equals(new InvalidKeyException(null).Class))
                throw new Framework.Axolotl.InvalidKeyException(exception.Message);
        
            if(exception.Class.Equals(new UntrustedIdentityException().Class))
                throw new Framework.Axolotl.UntrustedIdentityException(exception.Message);
        
            if(exception.Class.Equals(new LegacyMessageException(null).Class))
                throw new Framework.Axolotl.LegacyMessageException(exception.Message);

            if(exception.Class.Equals(new DuplicateMessageException(null).Class))
                throw new Framework.Axolotl.DuplicateMessageException(exception.Message);

            if(exception.Class.Equals(new InvalidMessageException(null).Class))
                throw new Framework.Axolotl.InvalidMessageException(exception.Message);

            if(exception.Class.Equals(new NoSessionException(null).Class))
                throw new Framework.Axolotl.NoSessionException(exception.Message);
            // False tells ProcessException that no library type matched, and it then wraps the
            // exception in System.Exception.
            return false;
        }

        /// <summary>
        /// Encrypts for one peer device through its cached SessionCipher, which loads and stores
        /// the session record through _sessionStore. The message type sent with the bytes tells the
        /// receiver which decrypt path DecryptMessage must take.
        /// </summary>
        public Framework.Axolotl.Message EncryptMessage(string address, int deviceId, byte[] data) {
            try {
                var cipher = GetSessionCipher(address, deviceId);
                var message = cipher.Encrypt(data);

                var type = Framework.Axolotl.MessageType.Message;

                // The cipher returns a general message object. A successful cast to WhisperMessage
                // means an ordinary session message; if the cast throws, the message is taken to
                // be a PreKeyMessage, which carries what the peer needs to set up the session.
                try { message.JavaCast<WhisperMessage>(); } catch { type = Framework.Axolotl.MessageType.PreKeyMessage; }

                var serialized = message.Serialize();
                return new Framework.Axolotl.Message { Type = type, Data = serialized };
            } catch(System.Exception ex) { ProcessException(ex); }
            return null;
        }

        /// <summary>
        /// Encrypts one payload with the sender key stored for this group and sender address. The
        /// sender key must exist already, created by CreateSenderKey or ProcessSenderKey; failures
        /// pass through ProcessException.
        /// </summary>
        public Framework.Axolotl.Message EncryptSenderKeyMessage(string groupId, string address, int deviceId, byte[] data) {
            try {
                var cipher = GetGroupCipher(groupId, address, deviceId);
                var cipherText = cipher.Encrypt(data);

                var message = new Framework.Axolotl.Message { Type = Framework.Axolotl.MessageType.SenderKeyMessage, Data = cipherText };
                return message;
            } catch(System.Exception ex) { ProcessException(ex); }
            return null;
        }

        /// <summary>
        /// Checks only for a stored Session row at this address; it does not load or check the
        /// record inside.
        /// </summary>
        public bool HasSession(string address, int deviceId) {
            return _sessionStore.ContainsSession(new AxolotlAddress(address, deviceId));
        }

        /// <summary>
        /// Returns those input pairs that have a stored session, in input order. An empty list
        /// gives an empty result without opening the database.
        /// </summary>
        public List<Tuple<string, int>> HasSessions(List<Tuple<string, int>> addresses) {
            return _sessionStore
            .ContainsSessions(addresses.Select(x => new AxolotlAddress(x.Item1, x.Item2)).ToArray())
            .Select(x => Tuple.Create(x.Name, x.DeviceId))
            .ToList();
        }

        /// <summary>
        /// Starts an outgoing session from a peer's published prekey bundle. Raw key bytes are
        /// wrapped as DjbECPublicKey values, and SessionBuilder.Process checks the bundle and
        /// stores the new session, after which EncryptMessage for this address yields a
        /// PreKeyMessage.
        /// </summary>
        public void ProcessPreKey(string address, int deviceId, Framework.Axolotl.PreKeyBundle bundle) {
            try {
                var builder = new SessionBuilder(_sessionStore, _preKeyStore, _signedPreKeyStore, _identityKeyStore, new AxolotlAddress(address, deviceId));

                var identityKey = new IdentityKey(new DjbECPublicKey(bundle.IdentityKey));
                var databundle = new PreKeyBundle(bundle.RegistrationId, bundle.DeviceId, bundle.PreKeyId, new DjbECPublicKey(bundle.PreKeyPublic), bundle.SignedPreKeyId, new DjbECPublicKey(bundle.SignedPreKeyPublic), bundle.SignedPreKeySignature, identityKey);

                builder.Process(databundle);
            } catch(System.Exception ex) { ProcessException(ex); }
        }
        /// <summary>
        /// Stores the sender key that another member distributed for a group, so
        /// DecryptSenderKeyMessage can read that member's messages. It has no try block, so library
        /// exceptions reach the caller untranslated.
        /// </summary>
        public void ProcessSenderKey(string groupId, string address, int deviceId, byte[] senderKeyDistributionMessage) {
            var sessionBuilder = new GroupSessionBuilder(_senderKeyStore);
            var senderKeyName = new SenderKeyName(groupId, new AxolotlAddress(address, deviceId));
            var distributionMessage = new SenderKeyDistributionMessage(senderKeyDistributionMessage);

            sessionBuilder.Process(senderKeyName, distributionMessage);
        }

        /// <summary>
        /// Creates or reuses this device's sender key for the group and returns the serialized
        /// distribution message to send to the other members. Like ProcessSenderKey, it leaves
        /// exceptions untranslated.
        /// </summary>
        public byte[] CreateSenderKey(string groupId, string address,  int deviceId) {
            var sessionBuilder = new GroupSessionBuilder(_senderKeyStore);
            var senderKeyName = new SenderKeyName(groupId, new AxolotlAddress(address, deviceId));
            var distributionMessage = sessionBuilder.Create(senderKeyName);
            var serialized = distributionMessage.Serialize();

            return serialized;
        }

        /// <summary>
        /// Dispatches on the message type: Message goes to the WhisperMessage path,
        /// SenderKeyMessage to the group path, which needs a group id, and any other type is parsed
        /// as a prekey message. groupId is ignored for the first and last cases.
        /// </summary>
        public byte[] DecryptMessage(string groupId, string address, int deviceId, Framework.Axolotl.Message message) {
            if(message.Type == Framework.Axolotl.MessageType.Message)
                    return DecryptMessage(address, deviceId, message.Data);
            if(message.Type == Framework.Axolotl.MessageType.SenderKeyMessage) {
                if(groupId == null)
                        throw new ArgumentException("Group ID cannot be null.");
                return DecryptSenderKeyMessage(groupId, address, deviceId, message.Data);
            }
            return DecryptPreKeyMessage(address, deviceId, message.Data);
        }

        /// <summary>
        /// Parsing the bytes as PreKeyWhisperMessage happens inside the try block, so malformed
        /// input is also rethrown through ProcessException. Decrypting can use and remove a stored
        /// prekey through _preKeyStore; a missing one throws InvalidKeyIdException from LoadPreKey.
        /// </summary>
        public byte[] DecryptPreKeyMessage(string address, int deviceId, byte[] data) {
            try {
                var preKeyMessage = new PreKeyWhisperMessage(data);
                var cipher = GetSessionCipher(address, deviceId);

                return cipher.Decrypt(preKeyMessage);
            } catch(System.Exception ex) { ProcessException(ex); }
            return null;
        }

        /// <summary>
        /// The group cipher works on the raw bytes, and the sender key for this group, address and
        /// device must already be stored.
        /// </summary>
        public byte[] DecryptSenderKeyMessage(string groupId, string address, int deviceId, byte[] data) {
            try {
                var cipher = GetGroupCipher(groupId, address, deviceId);
                var decrypted = cipher.Decrypt(data);

                return decrypted;
            } catch(System.Exception ex) { ProcessException(ex); }
            return null;
        }

        /// <summary>
        /// Decrypts a message within an established session; the local is named preKeyMessage but
        /// holds a WhisperMessage.
        /// </summary>
        public byte[] DecryptMessage(string address, int deviceId, byte[] data) {
            try {
                var preKeyMessage = new WhisperMessage(data);
                var cipher = GetSessionCipher(address, deviceId);

                return cipher.Decrypt(preKeyMessage);
            } catch(System.Exception ex) { ProcessException(ex); }
            return null;
        }

        /// <summary>
        /// Returns a cached cipher or creates one. The lock covers both the lookup and the insert,
        /// so two threads asking for the same address share one instance. A cipher reads state only
        /// from the shared stores, so creating it does not touch the database.
        /// </summary>
        SessionCipher GetSessionCipher(string address, int deviceId) {
            lock(_sessionCiphers) {
                var axolotlAddress = new AxolotlAddress(address, deviceId);
                var key = GetSessionAddress(axolotlAddress);

                if(!_sessionCiphers.ContainsKey(key))
                    _sessionCiphers[key] = new SessionCipher(_sessionStore, _preKeyStore, _signedPreKeyStore, _identityKeyStore, axolotlAddress);
                return _sessionCiphers[key];
            }
        }

        /// <summary>
        /// Same get-or-create pattern as GetSessionCipher, keyed by group, sender name and device.
        /// </summary>
        GroupCipher GetGroupCipher(string groupId, string address, int deviceId) {
            lock(_groupCiphers) {
                var senderKeyName = new SenderKeyName(groupId, new AxolotlAddress(address, deviceId));
                var key = GetSenderKeyAddress(senderKeyName);

                if(!_groupCiphers.ContainsKey(key))
                    _groupCiphers[key] = new GroupCipher(_senderKeyStore, senderKeyName);
                return _groupCiphers[key];
            }
        }

        /// <summary>
        /// Returns only the serialized public identity key, not the private half.
        /// </summary>
        public byte[] IdentityKeyPair => _identityKeyPair.PublicKey.Serialize();
        /// <summary>
        /// The new signed prekey gets a random id bounded by 65536 and is signed with the identity
        /// key pair. It is only returned, wrapped for the framework; StoreSignedPreKey must be
        /// called to save it.
        /// </summary>
        public Framework.Axolotl.SignedPreKey GenerateSignedPreKey() { 
            var pair = KeyHelper.GenerateSignedPreKey(_identityKeyPair, KeyHelper.GetRandomSequence(65536));
            return new Framework.Axolotl.SignedPreKey(new SignedPreKey { SignedPreKeyRecord = pair }); 
        }

        /// <summary>
        /// Generates count prekeys with ids starting from a random value bounded by 65536. Like
        /// GenerateSignedPreKey, nothing is saved until StorePreKeys is called.
        /// </summary>
        public Framework.Axolotl.PreKey[] GeneratePreKeys(int count) { 
            var keys = KeyHelper.GeneratePreKeys(KeyHelper.GetRandomSequence(65536), count);
            return keys.Select(x => new Framework.Axolotl.PreKey(new PreKey { PreKeyRecord = x })).ToArray();
        }

        /// <summary>
        /// Gives the whole batch one timestamp, which GetNewestPreKeys sorts by. The null id makes
        /// SetPreKey use each record's own Id. Each element's Object must hold a PreKeyRecord, as
        /// the wrappers from GeneratePreKeys do.
        /// </summary>
        public void StorePreKeys(Framework.Axolotl.PreKey[] preKeys) {
            var time = Framework.Time.GetNowUnixTimestamp();
            var keys = preKeys.Select(x => x.Object as PreKeyRecord).ToArray();
            Database.SetPreKey(_registrationId, null, keys, time);
        }

        /// <summary>
        /// Saves under the record's own id, overwriting any row that has the same id.
        /// </summary>
        public void StoreSignedPreKey(Framework.Axolotl.SignedPreKey signedPreKey) {
            var key = signedPreKey.Object as SignedPreKeyRecord;
            Database.SetSignedPreKey(_registrationId, key.Id, key);
        }

        /// <summary>
        /// Reads back up to count stored prekeys with the latest Time values, for example after a
        /// restart before publishing them.
        /// </summary>
        public Framework.Axolotl.PreKey[] GetNewestPreKeys(int count) {
            var keys = Database.GetNewestPreKeys(_registrationId, count);
            return keys.Select(x => new Framework.Axolotl.PreKey(new PreKey { PreKeyRecord = x })).ToArray();
        }

        /// <summary>
        /// The newest row by Time is the one most recently stored or overwritten. With no rows the
        /// wrapper holds null, and its Id and Data properties then throw.
        /// </summary>
        public Framework.Axolotl.SignedPreKey GetNewestSignedPreKey() {
            var key = Database.GetNewestSignedPreKey(_registrationId);
            return new Framework.Axolotl.SignedPreKey(new SignedPreKey { SignedPreKeyRecord = key });
        }
        
        /// <summary>
        /// True only when no prekeys are left in the table, meaning new ones should be generated
        /// and published.
        /// </summary>
        public bool NeedsKeys => Database.GetPreKeysCount(_registrationId) <= 0;

        public int RegistrationId => _registrationId;

        /// <summary>
        /// Plain HKDF key derivation through the library's HKDFv3, not tied to any session or
        /// store.
        /// </summary>
        public byte[] DeriveHKDFv3Secrets(byte[] inputKeyMaterial, byte[] info, int outputLength) {
            var hkdf = new HKDFv3();
            var derived = hkdf.DeriveSecrets(inputKeyMaterial, info, outputLength);
            return derived;
        }

        /// <summary>
        /// Returns the raw key bytes as (public, private). These are the unwrapped keys that
        /// CalculateCurveAgreement and VerifyCurveSignature accept.
        /// </summary>
        public Tuple<byte[], byte[]> GenerateCurveKeyPair() {
            var pair = Curve.GenerateKeyPair();

            var publicKey = ((DjbECPublicKey)pair.PublicKey).GetPublicKey();
            var privateKey = ((DjbECPrivateKey)pair.PrivateKey).GetPrivateKey();
            return Tuple.Create(publicKey, privateKey);
        }

        /// <summary>
        /// Wraps the raw bytes back into key objects and returns the shared secret from the
        /// library's agreement function.
        /// </summary>
        public byte[] CalculateCurveAgreement(byte[] publicKey, byte[] privateKey) {
            return Curve.CalculateAgreement(new DjbECPublicKey(publicKey), new DjbECPrivateKey(privateKey));
        }

        /// <summary>
        /// Uses the same raw public key format that GenerateCurveKeyPair returns.
        /// </summary>
        public bool VerifyCurveSignature(byte[] message, byte[] signature, byte[] publicKey) {
            return Curve.VerifySignature(new DjbECPublicKey(publicKey), message, signature);
        }

        static IdentityKeyPair GenerateIdentityKeyPair() {
            return KeyHelper.GenerateIdentityKeyPair();
        }

        private static int GenerateRegistrationId() {
            return KeyHelper.GenerateRegistrationId(false);
        }

        /// <summary>
        /// Every public method here opens the SQLite file at GetPath, works on one table type while
        /// holding _dbLock, and disposes the connection before returning. Set methods update the
        /// first row with a matching key and return, or add a new row if none matched.
        /// </summary>
        static class Database {
            /// <summary>
            /// The file name is "axolotl-" plus the id in invariant digits, for example 123 gives
            /// "axolotl-123", inside the platform settings folder.
            /// </summary>
            static string GetPath(int registrationId) {
                return Path.Combine(Framework.Platform.GetSettingsPath(), "axolotl-" + registrationId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// Constructor relies on this file check alone to tell whether a registration id is in
            /// use.
            /// </summary>
            public static bool Exists(int registrationId) {
                return File.Exists(GetPath(registrationId));
            }

            /// <summary>
            /// The table is expected to hold at most one row, and SetIdentityKeyPair keeps it that
            /// way; with no row this returns null.
            /// </summary>
            public static IdentityKeyPair GetIdentityKeyPair(int registrationId) {
                var path = GetPath(registrationId);
                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.IdentityKeyPair>(path)) {
                        var key = db.Store.FirstOrDefault();
                        return key == null ? null : new IdentityKeyPair(key.Serialized);
                    }
                }
            }

            /// <summary>
            /// Updating the existing row instead of adding keeps the table at a single row.
            /// </summary>
            public static void SetIdentityKeyPair(int registrationId, IdentityKeyPair pair) {
                var path = GetPath(registrationId);
                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.IdentityKeyPair>(path)) {
                        var key = db.Store.FirstOrDefault();
                        if(key == null)
                            db.Add(new Tables.IdentityKeyPair { Serialized = pair.Serialize() });
                        else {
                            key.Serialized = pair.Serialize();
                            db.Update(key);
                        }
                    }
                }
            }


            /// <summary>
            /// Stores a peer's identity key under its name. The return inside the loop stops after
            /// the first match, so a new row is added only when none exists.
            /// </summary>
            public static void SetIdentityKey(int registrationId, string name, IdentityKey identityKey) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.IdentityKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Name == name)) {
                            key.Serialized = identityKey.Serialize();
                            db.Update(key);
                            return;
                        }
                        db.Add(new Tables.IdentityKey { Name = name, Serialized = identityKey.Serialize() });
                    }
                }
            }

            /// <summary>
            /// Returns the first stored key for the name, or null if none; offset 0 means the key
            /// starts at the first stored byte.
            /// </summary>
            public static IdentityKey GetIdentityKey(int registrationId, string name) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.IdentityKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Name == name))
                            return new IdentityKey(key.Serialized, 0);
                    }
                }
                return null;
            }


            public static bool HasPreKey(int registrationId, int id) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.PreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id))
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Counts rows in the PreKey table; NeedsKeys tests this for zero.
            /// </summary>
            public static int GetPreKeysCount(int registrationId) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.PreKey>(path))
                        return db.Store.Count();
                }
            }

            /// <summary>
            /// Returns null when the id is missing; PreKeyStore.LoadPreKey turns that null into an
            /// exception.
            /// </summary>
            public static PreKeyRecord GetPreKey(int registrationId, int id) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.PreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id))
                            return new PreKeyRecord(key.Serialized);
                    }
                }
                return null;
            }

            /// <summary>
            /// Does nothing when no row has the id.
            /// </summary>
            public static void DeletePreKey(int registrationId, int id) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.PreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id)) {
                            db.Remove(key);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Single-record form used by PreKeyStore; it timestamps the record with the current
            /// time.
            /// </summary>
            public static void SetPreKey(int registrationId, int? id, PreKeyRecord preKey) {
                SetPreKey(registrationId, id, new [] { preKey }, Framework.Time.GetNowUnixTimestamp());
            }

            /// <summary>
            /// When id is given it is used for every record in the array, so it is only meaningful
            /// with a single record. Since Id is the primary key, at most one row matches and is
            /// overwritten; otherwise a row is added.
            /// </summary>
            public static void SetPreKey(int registrationId, int? id, PreKeyRecord[] preKeys, long time) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.PreKey>(path)) {
                        foreach(var preKey in preKeys) {
                            var properId = id != null ? id.Value : preKey.Id;
                            var stored = false;
                            foreach(var key in db.Store.Where(x => x.Id == properId)) {
                                key.Serialized = preKey.Serialize();
                                key.Time = time;
                                db.Update(key);
                                stored = true;
                            }
                            if(!stored)
                                db.Add(new Tables.PreKey { Id = properId, Serialized = preKey.Serialize(), Time = time });
                        }
                    }
                }
            }
            /// <summary>
            /// ToList runs the query while the connection is still open; the records are built from
            /// the materialized rows afterwards.
            /// </summary>
            public static PreKeyRecord[] GetNewestPreKeys(int registrationId, int count) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.PreKey>(path))
                        return db.Store.OrderByDescending(x => x.Time).Take(count).ToList().Select(x => new PreKeyRecord(x.Serialized)).ToArray();
                }
            }


            public static bool HasSignedPreKey(int registrationId, int id) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SignedPreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id))
                            return true;
                    }
                }
                return false;
            }

            public static SignedPreKeyRecord GetSignedPreKey(int registrationId, int id) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SignedPreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id))
                            return new SignedPreKeyRecord(key.Serialized);
                    }
                }
                return null;
            }

            /// <summary>
            /// Loads every signed prekey; SignedPreKeyStore.LoadSignedPreKeys is its only caller.
            /// </summary>
            static SignedPreKeyRecord[] GetSignedPreKeys(int registrationId) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SignedPreKey>(path))
                        return db.Store.Select(x => new SignedPreKeyRecord(x.Serialized)).ToArray();
                }
            }

            public static void DeleteSignedPreKey(int registrationId, int id) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SignedPreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id)) {
                            db.Remove(key);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Adds or overwrites the row for this id and stamps it with the current time either
            /// way, so the last one stored becomes the newest for GetNewestSignedPreKey.
            /// </summary>
            public static void SetSignedPreKey(int registrationId, int id, SignedPreKeyRecord preKey) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SignedPreKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Id == id)) {
                            key.Serialized = preKey.Serialize();
                            key.Time = Framework.Time.GetNowUnixTimestamp();
                            db.Update(key);
                            return;
                        }

                        db.Add(new Tables.SignedPreKey { Id = id, Serialized = preKey.Serialize(), Time = Framework.Time.GetNowUnixTimestamp() });
                    }
                }
            }

            /// <summary>
            /// Rows are looked up by the string from GetSenderKeyAddress, so one row is kept per
            /// group, sender and device.
            /// </summary>
            public static void SetSenderKey(int registrationId, SenderKeyName name, SenderKeyRecord senderKey) {
                var path = GetPath(registrationId);
                var address = GetSenderKeyAddress(name);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SenderKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Address == address)) {
                            key.Serialized = senderKey.Serialize();
                            db.Update(key);
                            return;
                        }
                        db.Add(new Tables.SenderKey { Address = address, Serialized = senderKey.Serialize() });
                    }
                }
            }

            /// <summary>
            /// Returns null when nothing is stored; SenderKeyStore replaces that null with an empty
            /// record.
            /// </summary>
            public static SenderKeyRecord GetSenderKey(int registrationId, SenderKeyName name) {
                var path = GetPath(registrationId);
                var address = GetSenderKeyAddress(name);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SenderKey>(path)) {
                        foreach(var key in db.Store.Where(x => x.Address == address))
                            return new SenderKeyRecord(key.Serialized);
                    }
                }
                return null;
            }
        
            /// <summary>
            /// Returns null when no signed prekey is stored.
            /// </summary>
            public static SignedPreKeyRecord GetNewestSignedPreKey(int registrationId) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.SignedPreKey>(path)) {
                        var key = db.Store.OrderByDescending(x => x.Time).FirstOrDefault();

                        return key == null ? null : new SignedPreKeyRecord(key.Serialized);
                    }
                }
            }

            public static bool HasSession(int registrationId, Org.Taltavo.Libaxolotl.AxolotlAddress address) {
                var path = GetPath(registrationId);
                var sessionAddress = GetSessionAddress(address);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.Session>(path)) {
                        foreach(var key in db.Store.Where(x => x.Address == sessionAddress))
                            return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Opens the file once for the whole list and runs one lookup per address. The result
            /// keeps the addresses that have a session row, in input order.
            /// </summary>
            public static Org.Taltavo.Libaxolotl.AxolotlAddress[] HasSessions(int registrationId, Org.Taltavo.Libaxolotl.AxolotlAddress[] addresses) {
                var newAddresses = new List<AxolotlAddress>();

                if(addresses.Any()) {
                    var path = GetPath(registrationId);

                    lock(_dbLock) {
                        using(var db = new Framework.SqlDatabase<Tables.Session>(path)) {
                            foreach(var address in addresses) {
                                var sessionAddress = GetSessionAddress(address);
                                if(db.Store.FirstOrDefault(x => x.Address == sessionAddress) != null)
                                    newAddresses.Add(address);
                            }
                        }
                    }
                }
                return newAddresses.ToArray();
            }

            /// <summary>
            /// Loads all session rows and removes those whose address, cut at its last '-', equals
            /// the name, which removes every device session of that name.
            /// </summary>
            public static void DeleteAllSessions(int registrationId, string name) {
                var path = GetPath(registrationId);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.Session>(path)) {
                        foreach(var key in db.Store.ToList().Where(x => x.Address.Substring(0, x.Address.LastIndexOf('-')) == name))
                            db.Remove(key);
                    }
                }
            }

            public static void DeleteSession(int registrationId, Org.Taltavo.Libaxolotl.AxolotlAddress address) {
                var path = GetPath(registrationId);
                var sessionAddress = GetSessionAddress(address);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.Session>(path)) {
                        foreach(var key in db.Store.Where(x => x.Address == sessionAddress)) {
                            db.Remove(key);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns null when no row matches; SessionStore.LoadSession turns that into an empty
            /// record.
            /// </summary>
            public static SessionRecord GetSession(int registrationId, Org.Taltavo.Libaxolotl.AxolotlAddress address) {
                var path = GetPath(registrationId);
                var sessionAddress = GetSessionAddress(address);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.Session>(path)) {
                        foreach(var key in db.Store.Where(x => x.Address == sessionAddress))
                            return new SessionRecord(key.Serialized);
                    }
                }
                return null;
            }
            /// <summary>
            /// Adds a row or overwrites the first row that has the same address string.
            /// </summary>
            public static void SetSession(int registrationId, Org.Taltavo.Libaxolotl.AxolotlAddress address, SessionRecord session) {
                var path = GetPath(registrationId);
                var sessionAddress = GetSessionAddress(address);

                lock(_dbLock) {
                    using(var db = new Framework.SqlDatabase<Tables.Session>(path)) {
                        foreach(var key in db.Store.Where(x => x.Address == sessionAddress)) {
                            key.Serialized = session.Serialize();
                            db.Update(key);
                            return;
                        }

                        db.Add(new Tables.Session { Address = GetSessionAddress(address), Serialized = session.Serialize() });
                    }
                }
            }

            /// <summary>
            /// One lock for all registrations and tables, so database calls from any instance or
            /// thread run one at a time.
            /// </summary>
            static readonly object _dbLock = new object();

            /// <summary>
            /// Reads the key pair once when built, so a later SetIdentityKeyPair is not seen by an
            /// existing instance. SaveIdentity writes the peer key under the name the library
            /// passes in.
            /// </summary>
            public class IdentityKeyStore : Java.Lang.Object, Org.Taltavo.Libaxolotl.State.IIdentityKeyStore {
                public IdentityKeyStore(int registrationId) {
                    _registrationId = registrationId;
                    _identityKeyPair = Database.GetIdentityKeyPair(_registrationId);
                }

                private readonly int _registrationId;
                private readonly IdentityKeyPair _identityKeyPair;

                public bool IsTrustedIdentity(string p0, IdentityKey p1) {
                    return true;
                }

                public void SaveIdentity(string p0, IdentityKey p1) {
                    Database.SetIdentityKey(_registrationId, p0, p1);
                }
                public IdentityKeyPair IdentityKeyPair => _identityKeyPair;
                public int LocalRegistrationId => _registrationId;
            }

            /// <summary>
            /// Library-facing prekey store; every call goes straight to Database with this
            /// registration id.
            /// </summary>
            public class PreKeyStore : Java.Lang.Object, Org.Taltavo.Libaxolotl.State.IPreKeyStore {
                public PreKeyStore(int registrationId) {
                    _registrationId = registrationId;
                }

                private readonly int _registrationId;

                public bool ContainsPreKey(int p0) {
                    return Database.HasPreKey(_registrationId, p0);
                }

                /// <summary>
                /// Throws the library's InvalidKeyIdException for a missing id, which
                /// ProcessException later maps to the framework exception of the same name.
                /// </summary>
                public PreKeyRecord LoadPreKey(int p0) {
                    var record = Database.GetPreKey(_registrationId, p0);

                    if(record != null)
                        return record;
                
                    throw new InvalidKeyIdException("No such prekeyrecord!");
                }

                public void RemovePreKey(int p0) {
                    Database.DeletePreKey(_registrationId, p0);
                }

                public void StorePreKey(int p0, PreKeyRecord p1) {
                    Database.SetPreKey(_registrationId, p0, p1);
                }
            }

            /// <summary>
            /// Library-facing signed prekey store; loading an unknown id throws
            /// InvalidKeyIdException with the id in the message.
            /// </summary>
            public class SignedPreKeyStore : Java.Lang.Object, Org.Taltavo.Libaxolotl.State.ISignedPreKeyStore {
                public SignedPreKeyStore(int registrationId) {
                    _registrationId = registrationId;
                }
                private readonly int _registrationId;


                public bool ContainsSignedPreKey(int p0) {
                    return Database.HasSignedPreKey(_registrationId, p0);
                }

                public SignedPreKeyRecord LoadSignedPreKey(int p0) {
                    var record = Database.GetSignedPreKey(_registrationId, p0);

                    if(record != null)
                        return record;
                    else throw new InvalidKeyIdException("No such signedprekeyrecord! " + p0);
                }

                public IList<SignedPreKeyRecord> LoadSignedPreKeys() {
                    return Database.GetSignedPreKeys(_registrationId).ToList();
                }

                public void RemoveSignedPreKey(int p0) {
                    Database.DeleteSignedPreKey(_registrationId, p0);
                }

                public void StoreSignedPreKey(int p0, SignedPreKeyRecord p1) {
                    Database.SetSignedPreKey(_registrationId, p0, p1);
                }
            }

            /// <summary>
            /// Library-facing sender key store; a missing key loads as a new empty SenderKeyRecord
            /// instead of null, so the library always gets a record object.
            /// </summary>
            public class SenderKeyStore : Java.Lang.Object, Org.Taltavo.Libaxolotl.Groups.State.ISenderKeyStore {
                public SenderKeyStore(int registrationId) {
                    _registrationId = registrationId;
                }
                private readonly int _registrationId;

                public SenderKeyRecord LoadSenderKey(SenderKeyName p0) {
                    var record = Database.GetSenderKey(_registrationId, p0);

                    return record ?? new SenderKeyRecord();
                }

                public void StoreSenderKey(SenderKeyName p0, SenderKeyRecord p1) {
                    Database.SetSenderKey(_registrationId, p0, p1);
                }
            }

            /// <summary>
            /// Library-facing session store backed by the Session table. ContainsSessions is an
            /// extra batch method that HasSessions uses.
            /// </summary>
            public class SessionStore : Java.Lang.Object, Org.Taltavo.Libaxolotl.State.ISessionStore {
                public SessionStore(int registrationId) {
                    _registrationId = registrationId;
                }

                private readonly int _registrationId;

                public bool ContainsSession(Org.Taltavo.Libaxolotl.AxolotlAddress p0) {
                    return Database.HasSession(_registrationId, p0);
                }

                public Org.Taltavo.Libaxolotl.AxolotlAddress[] ContainsSessions(Org.Taltavo.Libaxolotl.AxolotlAddress[] addresses) {
                    return Database.HasSessions(_registrationId, addresses);
                }

                public void DeleteAllSessions(string p0) {
                    Database.DeleteAllSessions(_registrationId, p0);
                }

                public void DeleteSession(Org.Taltavo.Libaxolotl.AxolotlAddress p0) {
                    Database.DeleteSession(_registrationId, p0);
                }

                public IList<Integer> GetSubDeviceSessions(string p0) {
                    throw new NotSupportedException();
                }

                /// <summary>
                /// A missing session loads as a new empty SessionRecord, so the library always gets
                /// a record object.
                /// </summary>
                public SessionRecord LoadSession(AxolotlAddress p0) {
                    var record = Database.GetSession(_registrationId, p0);
                    if(record == null)
                        return new SessionRecord();
                    return record;
                }

                public void StoreSession(AxolotlAddress p0, SessionRecord p1) {
                    Database.SetSession(_registrationId, p0, p1);
                }
            }

            /// <summary>
            /// Table row types for the SQLite mapping. PreKey and SignedPreKey use the library
            /// record id as primary key; the others get an auto-increment id and are found by Name
            /// or Address, and the Set methods keep those unique.
            /// </summary>
            private static class Tables {
                public class IdentityKey {
                    [PrimaryKey, AutoIncrement]
                    public int Id { get; set; }
                    public string Name { get; set; }
                    public byte[] Serialized { get; set; }
                }

                public class IdentityKeyPair {
                    [PrimaryKey, AutoIncrement]
                    public int Id { get; set; }
                    public byte[] Serialized { get; set; }
                }

                public class PreKey {
                    [PrimaryKey]
                    public int Id { get; set; }
                    public long Time { get; set; }
                    public byte[] Serialized { get; set; }
                }

                public class SignedPreKey {
                    [PrimaryKey]
                    public int Id { get; set; }
                    public long Time { get; set; }
                    public byte[] Serialized { get; set; }
                }

                public class SenderKey {
                    [PrimaryKey, AutoIncrement]
                    public int Id { get; set; }
                    public string Address { get; set; }
                    public byte[] Serialized { get; set; }
                }

                public class Session {
                    [PrimaryKey, AutoIncrement]
                    public int Id { get; set; }
                    public string Address { get; set; }
                    public byte[] Serialized { get; set; }
                }
            }
        }
        /// <summary>
        /// Wraps a PreKeyRecord for the framework. Id and Data cast the stored object each time,
        /// and Object hands the record back for StorePreKeys.
        /// </summary>
        private class PreKey : Framework.Axolotl.PreKey.IPreKey {
            internal object PreKeyRecord { get; set; }

            public int Id => (PreKeyRecord as PreKeyRecord).Id;

            /// <summary>
            /// Data is the serialized public key of the prekey pair, the part that is published to
            /// peers.
            /// </summary>
            public byte[] Data => (PreKeyRecord as PreKeyRecord).KeyPair.PublicKey.Serialize();

            public object Object => PreKeyRecord;
        }

        /// <summary>
        /// Same wrapper pattern as PreKey, adding the signature made with the identity key;
        /// StoreSignedPreKey reads Object back as a SignedPreKeyRecord.
        /// </summary>
        public class SignedPreKey : ISignedPreKey {
            internal object SignedPreKeyRecord { get; set; }

            public int Id => (SignedPreKeyRecord as SignedPreKeyRecord).Id;

            public byte[] Data => (SignedPreKeyRecord as SignedPreKeyRecord).KeyPair.PublicKey.Serialize();

            public byte[] Signature => (SignedPreKeyRecord as SignedPreKeyRecord).GetSignature();

            public object Object => SignedPreKeyRecord;
        }
    }
}

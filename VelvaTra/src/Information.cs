/*
 * Decides at startup whether the program runs licensed, as a demo, or must stop, and keeps a
 * per-run log in the MiniLogs table. The constructor loads the log and checks the licence. Only
 * when that check fails does it apply the 50-row limit and compare appdata.db-don with a SHA-256
 * hash of the newest log row. CreateLog adds this run's row. CreateDonFile then ends that row and
 * writes the hash that Check compares on the next start.
 */
using Microsoft.EntityFrameworkCore;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace VelvaTra
{
    internal class Information
    {
        /// <summary>
        /// Snapshot taken in the constructor; rows inserted later by CreateLog are not appended.
        /// </summary>
        private readonly List<MiniLogEntity> _log;
        /// <summary>
        /// Newest row by CreateDate at load, then replaced by CreateLog's row; the other methods
        /// reload the database row by its Id.
        /// </summary>
        private MiniLogEntity _last;
        private readonly MiniLogEntity _first;
        /// <summary>
        /// Set only on the unlicensed path, so a licensed run reports false from IsLicenceAndDonOK.
        /// </summary>
        private bool _isOK;
        private bool _isDEMO;
        private bool _forceStop;
        private readonly bool _licenceOK;
        public Information()
        {
            Core.Instance.Info = this;
            using AppDBContext context = new();
            _log = [.. context.MiniLogs];
            _last = _log.OrderByDescending(x => x.CreateDate).FirstOrDefault();
            _first = _log.OrderBy(log => log.CreateDate).FirstOrDefault();
            _licenceOK = CheckLicence();
            _isDEMO = !_licenceOK;
            if (!_licenceOK)
            {
                // More than 50 stored runs without a licence force a stop whatever the hash check
                // says; exactly 50 still passes.
                if (_log.Count > 50)
                {
                    _forceStop = true;
                }
                // With a hash file, access depends on it matching the newest row; without one,
                // only a run on an empty log table is allowed.
                if (ExistDonFile() != null)
                {
                    if (Check())
                    {
                        _isOK = true;
                    }
                }
                else
                {
                    if (_first == null)
                    {
                        _isOK = true;
                    }
                }
            }
        }

        internal bool IsLicenceOK
        {
            get { return _licenceOK; }
        }

        internal bool IsLicenceAndDonOK
        {
            get { return _isOK; }
        }

        internal bool IsDemo
        {
            get { return  _isDEMO; }
        }

        internal bool ForceStop
        {
            get { return _forceStop; }
        }

        private byte[] ExistDonFile()
        {
            string donFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "appdata.db-don");
            if (File.Exists(donFilePath))
            {
                return File.ReadAllBytes(donFilePath);
            }
            return null;
        }

        /// <summary>
        /// The key is Base64 of the UTF-8 GMSN string, and the expected code is Base64 of that key
        /// plus "aA*". For "AB" the key is "QUI=" and the code is "UVVJPWFBKg==". A missing
        /// Activations row returns false.
        /// </summary>
        private bool CheckLicence()
        {
            var gmsn = Functions.GMSN();
            byte[] activationByteArray = System.Text.Encoding.UTF8.GetBytes(gmsn);
            string ActivationCode = System.Convert.ToBase64String(activationByteArray);

            string gmsn2 = ActivationCode+"aA*";
            byte[] activationByteArray2 = System.Text.Encoding.UTF8.GetBytes(gmsn2);
            string ActivationCode2 = System.Convert.ToBase64String(activationByteArray2);

            // Only sets Core.Instance.SAMode; the result does not depend on it.
            if(gmsn2 == "SA_MACHINE_KEY_PLACEHOLDER")
            {
                Core.Instance.SAMode = true;
            }

            using AppDBContext context = new();
            var act = context.Activations.FirstOrDefault(act => act.ActivationKey == ActivationCode);
            if(act == null) {  return false; }
            if (act.ActivationCode == ActivationCode2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the new row Last, so later WriteEnd or CreateDonFile calls act on this run.
        /// </summary>
        internal void CreateLog()
        {
            var newLog = new MiniLogEntity() { CreateDate = DateTime.Now };
            _last = newLog;
            using AppDBContext newContext = new()
            {
                MiniLogs = { _last }
            };
            newContext.SaveChanges();
        }

        internal void WriteEnd()
        {
            using AppDBContext context1 = new();
            var log1 = context1.MiniLogs.FirstOrDefault(x => x.Id == Last.Id);
            if (log1 == null) { return; }
            log1.LogEnd = true;

            // Uložení do databáze
            context1.Update(log1);
            context1.SaveChanges();

        }

        /// <summary>
        /// LogEnd is saved before hashing, so the file covers the final row; a later CreateLog
        /// makes Check fail next start, since it hashes the newest row.
        /// </summary>
        internal void CreateDonFile()
        {
            string donFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "appdata.db-don");

            using AppDBContext context1 = new();
            var log1 = context1.MiniLogs.FirstOrDefault(x => x.Id == _last.Id);
            log1.LogEnd = true;

            // Uložení do databáze
            context1.Update(log1);
            context1.SaveChanges();

            // Serializace objektu MiniLogEntity do JSON řetězce
            var options = new JsonSerializerOptions
            {
                WriteIndented = false, // Pro kompaktnost souboru
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            };

            string jsonString = JsonSerializer.Serialize(log1, options);

            // Výpočet hash hodnoty JSON řetězce
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(jsonString));

                // Uložení hash hodnoty do souboru
                File.WriteAllBytes(donFilePath, hashBytes);
            }
        }

        /// <summary>
        /// FixedTimeEquals also returns false when the file is not exactly the 32-byte digest.
        /// </summary>
        private bool Check()
        {
            if (_last == null)
            {
                return false;
            }
            var hash = CalculateFileHash();
            var hashFile = ExistDonFile();
            if (hash == null || hashFile == null)
            {
                return false;
            }
            return CryptographicOperations.FixedTimeEquals(hash, hashFile);
        }

        /// <summary>
        /// Hashes the stored row, including LogEnd, not the in-memory Last object.
        /// </summary>
        internal byte[] CalculateFileHash()
        {
            using AppDBContext context1 = new();
            var log1 = context1.MiniLogs.FirstOrDefault(x => x.Id == _last.Id);

            var options = new JsonSerializerOptions
            {
                WriteIndented = false, // Pro kompaktnost souboru
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
            };
            // Serializace objektu MiniLogEntity do JSON řetězce
            string jsonString = System.Text.Json.JsonSerializer.Serialize(log1, options);

            // Výpočet SHA-256 hash hodnoty
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(System.Text.Encoding.UTF8.GetBytes(jsonString));
                return hashBytes;
            }

        }

        internal MiniLogEntity Last 
        {
            get { return _last; } 
        }

        internal MiniLogEntity First 
        {
            get { return _first; } 
        }
    }
}

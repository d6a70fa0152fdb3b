/*
 * Abstract base for the message DTOs, holding what they share: a header carrying type and creation
 * time, five free-form misc strings, a message text, lmUniqueID, a token, an execution context and
 * a string filter map. Subclasses build their header in their constructors and pass it to
 * setDTOHeader; until that happens getDTOHeader returns null. Getters return the stored objects
 * themselves, so changes made through a returned map or context show up in the DTO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OMSMessagingAPI.Messages.Order.Response;

using OMSMessagingAPI.Util;

namespace OMSMessagingAPI.Messages
{
     [Serializable] public abstract class OMSDTO
     {
        /// <summary>
        /// Starts false and changes only through setInitialValidation; nothing in this class reads
        /// it.
        /// </summary>
        private bool initialValidation = false;

        private OMSDTOHeader dTOHeader;
        private Hashtable filterPropertyMap;
        private ExecutionContext executionContext;
        private String misc1;
        private String misc2;
        private String misc3;
        private String misc4;
        private String misc5;
        private String message;
        private String lmUniqueID;
        private String tfaToken;
       
        public OMSDTO()
        {
            filterPropertyMap = new Hashtable();
        }

        public String getMisc1()
         {
             return misc1;
         }

        public void setMisc1(String misc1)
        {
            this.misc1 = misc1;
        }

        public String getMisc2()
        {
            return misc2;
        }

        public void setMisc2(String misc2)
        {
            this.misc2 = misc2;
        }

        public String getMisc3()
        {
            return misc3;
        }

        public void setMisc3(String misc3)
        {
            this.misc3 = misc3;
        }

        public String getMisc4()
        {
            return misc4;
        }

        public void setMisc4(String misc4)
        {
            this.misc4 = misc4;
        }

        public String getMisc5()
        {
            return misc5;
        }

        public void setMisc5(String misc5)
        {
            this.misc5 = misc5;
        }

        public String getMessage()
        {
            return message;
        }

        public void setMessage(String message)
        {
            this.message = message;
        }

        public OMSDTOHeader getDTOHeader()
        {
            return dTOHeader;
        }

        public void setDTOHeader(OMSDTOHeader dTOHeader)
        {
            this.dTOHeader = dTOHeader;
        }

        public bool isInitialValidation()
        {
            return initialValidation;
        }

        public void setInitialValidation(bool initialValidation)
        {
            this.initialValidation = initialValidation;
        }
        /// <summary>
        /// Hashtable.Add throws ArgumentException when the key is null or already present, so each
        /// filter key can be put only once.
        /// </summary>
        public void putInToFilterPropertyMap(String key, String value)
        {
            filterPropertyMap.Add(key, value);
        }

        /// <summary>
        /// For a missing key the indexer returns null and the ToString call then throws
        /// NullReferenceException, so check getKeysFromFilterPropertyMap first.
        /// </summary>
        public String findFromFilterPropertyMap(String key)
        {
            return filterPropertyMap[key].ToString();
        }

        public ICollection getKeysFromFilterPropertyMap()
        {
            return filterPropertyMap.Keys;
        }

        public Hashtable getFilterPropertyMap()
        {
            return filterPropertyMap;
        }

        /// <summary>
        /// Creates an ExecutionContext on first request, so this getter never returns null, even
        /// after setExecutionContext(null).
        /// </summary>
        public ExecutionContext getExecutionContext()
        {
            if (executionContext == null)
            {
                executionContext = new ExecutionContext();
            }
            return executionContext;
        }

        public void setExecutionContext(ExecutionContext executionContext)
        {
            this.executionContext = executionContext;
        }
        public String getLmUniqueID()
        {
            return lmUniqueID;
        }

        public void setLmUniqueID(String lmUniqueID)
        {
            this.lmUniqueID = lmUniqueID;
        }

        /// <summary>
        /// Keeps only what SHA1Encryption.getpassword returns after setpassword is called with the
        /// given token, so getTfaToken yields that result; the argument itself is not stored.
        /// </summary>
        public void setTfaToken(String tfaToken) {
            SHA1Encryption encrObj = new SHA1Encryption();
            encrObj.setpassword(tfaToken);
            this.tfaToken = encrObj.getpassword();
        }

        public String getTfaToken() {
            return tfaToken;
        }
    }
}

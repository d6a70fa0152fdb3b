/*
 * Converts message DTOs to and from Hashtable maps keyed by numeric field IDs. It reflects over
 * public getter and setter methods, and the shared OMSFEDictionary translates method-name suffixes
 * to field IDs and gives each field's kind. dTOToMap walks the header and then the body through
 * dTOMapping, which recurses into nested objects and lists, so the result is a tree of Hashtables
 * and List<object>s. mapToDTO goes the other way: it reads the message-type field, picks a class
 * name from DTOStore, creates that class from the assembly loaded in the constructor, then fills
 * the header with parseHeader and the body with generateDTO. generateDTO recurses for nested maps
 * and calls mapToDTO again for lists of whole messages, so the constructor must have finished
 * before either direction can work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order;

namespace OMSMessagingAPI.Util
{
    public class OMSMessageMapper
    {

        /// <summary>
        /// Maps each message type code to a fully qualified class name. mapToDTO reads it for the
        /// top-level message and generateDTO reads it for each repeating-list entry. Both look up
        /// with boxed Int32 keys, so a stored code is found only if its key is also an Int32.
        /// Several codes may share one class, as ORDER_STATUS and ONLINE_ORDER_STATUS do here.
        /// </summary>
        private Hashtable DTOStore = new Hashtable();
        /// <summary>
        /// Key read from each map inside a repeating list to get that entry's message type code,
        /// which then selects the entry's class through DTOStore.
        /// </summary>
        private static int MESSAGE_TYPE = 2;
        /// <summary>
        /// Stays null until the constructor loads it. Every type resolved in mapToDTO and
        /// generateDTO is looked up in this assembly alone, so each class name must be a type
        /// defined there.
        /// </summary>
        private Assembly assembly = null;
        /// <summary>
        /// Turns a method-name suffix such as Qty (from getQty or setQty) into a field ID and back,
        /// and reports the field's kind. dTOMapping acts on the kinds Object, Repeating, List1 and
        /// List and stores values of any other kind as they are.
        /// </summary>
        private OMSFEDictionary dictionary = OMSFEDictionary.getInstance();

        /// <summary>
        /// Loads the message assembly and registers each message type code with its DTO class name.
        /// Hashtable.Add throws ArgumentException on a repeated key, so every MessageType listed
        /// must return a distinct code. Any failure here propagates, and no mapper is created.
        /// </summary>
        public OMSMessageMapper()
        {
            try
            {
                // The path is the base directory joined with the file name. If LoadFrom cannot
                // load the file it throws, and construction stops before any code is registered.
                assembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "//OMSMessagingAPI.dll");
                // These names are later passed to Assembly.GetType, which matches them exactly,
                // including the letter case of every namespace segment.
                DTOStore.Add(MessageTypes.getMessageType(MessageType.OMS_GENERAL), "OMSMessagingAPI.Messages.OMSGeneralMessageDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.AUTHETICATION_REQUEST), "OMSMessagingAPI.Messages.AS.Request.AuthenticationRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.AUTHETICATION_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.AuthenticationResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.LOGOUT_REQUEST), "OMSMessagingAPI.Messages.AS.Request.LogoutRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.LOGOUT_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.LogoutResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CHANGE_PASSWORD_REQUEST), "OMSMessagingAPI.Messages.AS.Request.ChangePasswordRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CHANGE_PASSWORD_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.ChangePasswordResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.RESET_PASSWORD_REQUEST), "OMSMessagingAPI.Messages.AS.Request.ResetPasswordRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.RESET_PASSWORD_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.ResetPasswordResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.NEW_ORDER_REQUEST), "OMSMessagingAPI.Messages.Order.request.NewOrderDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.MODIFY_ORDER_REQUEST), "OMSMessagingAPI.Messages.Order.request.ModifyOrderDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CANCEL_ORDER_REQUEST), "OMSMessagingAPI.Messages.Order.request.CancelOrderDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.NEW_ORDER_RESPONSE), "OMSMessagingAPI.Messages.Order.response.NewOrderResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.MODIFY_ORDER_RESPONSE), "OMSMessagingAPI.Messages.Order.response.ModifyOrderResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CANCEL_ORDER_RESPONSE), "OMSMessagingAPI.Messages.Order.response.CancelOrderResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.ORDER_STATUS), "OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.REPORT_REQUEST), "OMSMessagingAPI.Messages.Report.Request.ReportRequest");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.REPORT_RESPONSE), "OMSMessagingAPI.Messages.Report.Response.ReportResponse");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CREDIT_REQUEST), "OMSMessagingAPI.Messages.Risk.Request.CRRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CREDIT_RESPONSE), "OMSMessagingAPI.Messages.Risk.Response.CRResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CL_TYPE_CHANGE_REQUEST), "OMSMessagingAPI.Messages.Risk.Request.CLTypeChangeRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CL_TYPE_CHANGE_RESPONSE), "OMSMessagingAPI.Messages.Risk.Response.CLTypeChangeResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_REQUEST), "OMSMessagingAPI.Messages.Order.Request.ClientRectificationRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.ClientRectificationResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.ONLINE_ORDER_STATUS), "OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.NESTED_REQUEST), "OMSMessagingAPI.Messages.Order.Request.NestedRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.NESTED_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.NestedResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_REQUEST), "OMSMessagingAPI.Messages.Order.Request.ProductTypeConversionRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.ProductTypeConversionResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_CANCEL_REQUEST), "OMSMessagingAPI.Messages.Order.Request.ProductTypeConversionCancelRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_CANCEL_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.ProductTypeConversionCancelResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.RMS_SQUARE_OFF_REQUEST), "OMSMessagingAPI.Messages.RMS.Request.SquareOffRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.RMS_MARGIN_LOSS_REQUEST), "OMSMessagingAPI.Messages.RMS.Request.MarginLossRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.RMS_CANCEL_ORDER_REQUEST), "OMSMessagingAPI.Messages.RMS.Request.GenerateCancelOrderRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SMARTPLUS_ORDER_REQUEST), "OMSMessagingAPI.Messages.Order.Request.SmartPlusOrderRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SMARTPLUS_ORDER_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.SmartPlusOrderResponseDTO");
                // Entries in this table also serve items of repeating lists, which generateDTO
                // resolves through the code stored at key MESSAGE_TYPE, not only top-level
                // messages.
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SMARTPLUS_ORDER_LEG), "OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.USER_ACCEPTANCE_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.UserAcceptanceResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.USER_ACCEPTANCE_REQUEST), "OMSMessagingAPI.Messages.AS.Request.UserAcceptanceRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.MULTI_LEG_ORDER_REQUEST), "OMSMessagingAPI.Messages.Order.Request.MultiLegOrderRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.MULTI_LEG_ORDER_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.MultiLegOrderResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.ML_ORDER_LEG), "OMSMessagingAPI.Messages.Order.MLOrderLeg");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SQUARE_OFF_REQUEST), "OMSMessagingAPI.Messages.Order.Request.SquareOffReqDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SQUARE_OFF_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.SquareOffRespDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.MARGIN_CALCULATE_REQUEST), "OMSMessagingAPI.Messages.AS.Request.MarginCalculateRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.PORTFOLIO_LEG), "OMSMessagingAPI.Messages.AS.Request.Portfolio");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.MARGIN_CALCULATE_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.MarginCalculateResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SHARE_REQUEST), "OMSMessagingAPI.Messages.Risk.Request.ShareRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.SHARE_RESPONSE), "OMSMessagingAPI.Messages.Risk.Response.ShareResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.ALERT_REQUEST), "OMSMessagingAPI.Messages.AS.Request.AlertRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.ALERT_RESPONSE), "OMSMessagingAPI.Messages.AS.Response.AlertResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CONDITIONAL_CANCEL_ORDER_REQUEST), "OMSMessagingAPI.Messages.Order.Request.ConditionalCancelOrderRequestDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CONDITIONAL_CANCEL_ORDER_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.ConditionalCancelOrderResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.CLIENT_RECTIFICATION_STATUS), "OMSMessagingAPI.Messages.Order.Response.ClientRectificationStatusDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.POSITION_MAINTENANCE_REQUEST), "OMSMessagingAPI.Messages.Order.Request.PositionMaintenanceReqDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.POSITION_MAINTENANCE_RESPONSE), "OMSMessagingAPI.Messages.Order.Response.PositionMaintenanceResponseDTO");
                DTOStore.Add(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_STATUS), "OMSMessagingAPI.Messages.Order.Response.ProductTypeConversionStatusDTO");
            
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        
        /// <summary>
        /// Flattens a DTO into one new map, writing header fields first and then body fields into
        /// the same Hashtable. A field ID present in both would therefore make Hashtable.Add throw.
        /// A MapperException from the walk is replaced by one carrying the DTO-to-message error
        /// code, and other exceptions pass through. dTOMapping also calls this for each element of
        /// a List field, so every nested message carries its own header fields.
        /// </summary>
        public Hashtable dTOToMap(OMSDTO inDTO)
        {
            Hashtable map = new Hashtable();

            try
            {
                // The header is a separate object returned by getDTOHeader, and its getters are
                // reflected on their own before the body's.
                dTOMapping(inDTO.getDTOHeader(), map);
                dTOMapping(inDTO, map);
            }
            catch (MapperException)
            {
                throw new MapperException(OMSFrontEndErrorCodes.DTO_TO_MESSAGE_MAPPING_EXCEPTION.ToString(),
                OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.DTO_TO_MESSAGE_MAPPING_EXCEPTION));
            }
            return map;
        }

        /// <summary>
        /// Copies the result of each public method whose name contains get and whose suffix has a
        /// non-zero field ID into map, keyed by that ID. Null values, and values whose ToString is
        /// empty, are skipped and never become keys. The dictionary's kind for the suffix decides
        /// whether the value is stored as is or replaced by a nested Hashtable or a list of them.
        /// </summary>
        private void dTOMapping(Object inDTO, Hashtable map)
        {
            try
            {
                MethodInfo[] methodInfo = inDTO.GetType().GetMethods();
                String methodName = "";
                for (int i = 0; i < methodInfo.Length; i++)
                {
                    methodName = methodInfo[i].Name;

                    // This is a substring test, not a prefix check. Inherited names such as
                    // GetType and GetHashCode do not match because the comparison is
                    // case-sensitive.
                    if (methodName.IndexOf("get") != -1)
                    {
                        // The first three characters are dropped whatever they are, so getQty
                        // gives Qty.
                        methodName = methodName.Substring(3).Trim();
                        // The code treats a result of 0 as "no mapping", and the method is then
                        // ignored.
                        int fieldID = dictionary.getFieldID(methodName);

                        if (fieldID != 0)
                        {
                            Object value = null;

                            try
                            {
                                // Invoked with no arguments, so every matching method must take no
                                // parameters.
                                value = methodInfo[i].Invoke(inDTO, null);
                                // Example: a string getter returning an empty string adds no
                                // entry, while a numeric 0 is kept because its text is "0".
                                if (value != null && value.ToString() != "")
                                {
                                    // Object kind: the value is another object whose own getters
                                    // are mapped recursively into a child Hashtable, without a
                                    // header.
                                    if (dictionary.getFieldType(methodName).Equals("Object"))
                                    {
                                        Hashtable repMap = new Hashtable();
                                        dTOMapping(value, repMap);
                                        value = repMap;
                                    }
                                    else if (dictionary.getFieldType(methodName).Equals("Repeating"))
                                    {
                                        List<Object> repeatingList = new List<Object>();
                                        // Repeating kind: the value must be exactly a
                                        // List<RepeatingType>, or the cast throws
                                        // InvalidCastException. Each item becomes its own
                                        // Hashtable, and the list of those replaces the value.
                                        List<RepeatingType> repTypeList = (List<RepeatingType>)value;

                                        foreach (RepeatingType repType in repTypeList)
                                        {
                                            Hashtable repMap = new Hashtable();
                                            dTOMapping(repType, repMap);
                                            repeatingList.Add(repMap);
                                        }
                                        value = repeatingList;
                                    }
                                    else if (dictionary.getFieldType(methodName).Equals("List1"))
                                    {
                                        // List1 is handled the same way as Object: one child
                                        // Hashtable built from the value's getters.
                                        Hashtable repMap = new Hashtable();
                                        dTOMapping(value, repMap);
                                        value = repMap;

                                    }
                                    else if (dictionary.getFieldType(methodName).Equals("List"))
                                    {
                                        List<Object> repeatingList = new List<Object>();
                                        // List kind: each element is a full OMSDTO and goes
                                        // through dTOToMap, so each child map holds that element's
                                        // header fields as well as its body fields.
                                        List<OMSDTO> repTypeList = (List<OMSDTO>)value;
                                        Hashtable repMap = null;

                                        foreach (OMSDTO repType in repTypeList)
                                        {
                                            repMap = dTOToMap(repType);
                                            repeatingList.Add(repMap);
                                        }
                                        value = repeatingList;
                                    }

                                    // Add, not indexer assignment: a second method whose suffix
                                    // resolves to the same field ID throws ArgumentException
                                    // instead of overwriting the first value.
                                    map.Add(fieldID, value);
                                }
                            }
                            catch (ArgumentNullException e)
                            {
                                throw new ArgumentNullException(e.Message);
                            }
                            catch (AccessViolationException e)
                            {
                                // Each of these catches throws a new exception. An error raised
                                // inside the getter, which Invoke already wraps in
                                // TargetInvocationException, ends up wrapped once more.
                                throw new TargetInvocationException(e);
                            }
                            catch (TargetInvocationException e)
                            {
                                throw new TargetInvocationException(e);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Rebuilds a DTO from a map in the layout dTOToMap produces. The map must hold the field
        /// ID the dictionary gives for MessageType, with a value whose text parses as an Int32, and
        /// that code selects the class name in DTOStore. Example: a map holding the code registered
        /// for NEW_ORDER_REQUEST leads to the NewOrderDTO name, which is loaded, instantiated and
        /// filled with header and then body. A MapperException from inside is replaced by one
        /// carrying the message-to-DTO error code and the front-end category.
        /// </summary>
        public OMSDTO mapToDTO(Hashtable map)
        {

            OMSDTO outDTO = null;
            try
            {
                Type objType = null;

                int messageTypeFieldID = dictionary.getFieldID("MessageType");
                Object messageType = map[messageTypeFieldID];
                // Parsing the value's text accepts either a boxed number or a numeric string. A
                // code absent from DTOStore gives a null name.
                string messageName = (String)DTOStore[Int32.Parse(map[messageTypeFieldID].ToString())];
                try
                {
                    // throwOnError is true, so a name not found in the assembly raises
                    // TypeLoadException instead of returning null. The catch below handles only
                    // ReflectionTypeLoadException.
                    objType = assembly.GetType(messageName, true);
                    // The true argument allows a non-public parameterless constructor to be used.
                    // The as cast yields null if the created class does not derive from OMSDTO.
                    outDTO = Activator.CreateInstance(objType, true) as OMSDTO;
                }
                catch (ReflectionTypeLoadException e)
                {
                    // A failure of this type is only written to the console and not rethrown, so
                    // outDTO stays null when the header step runs.
                    Console.Write(e.Message);
                }
                //Generate Header
                OMSDTOFactory dtoFactory = OMSDTOFactory.getInstance();
                // Header before body. parseHeader calls getDTOHeader, so a newly constructed DTO
                // must already return a non-null header object.
                parseHeader(outDTO, map);


                // Generate Body
                generateDTO(map, outDTO);
            }
            catch (MapperException)
            {
                throw new MapperException(OMSFrontEndErrorCodes.MESSAGE_TO_DTO_MAPPING_EXCEPTION.ToString(), OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TO_DTO_MAPPING_EXCEPTION),
                ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
            }

            return outDTO;
        }

        /// <summary>
        /// Fills the header object returned by outDTO.getDTOHeader through its public setters. Only
        /// field IDs from 1 to 50 are applied, so other IDs in the map are never written to the
        /// header. Each value is converted by its runtime type before the setter is called. Any
        /// failure, including a setter throwing, is wrapped in a plain Exception whose message
        /// includes the inner exception's text.
        /// </summary>
        private void parseHeader(OMSDTO outDTO, Hashtable map)
        {
            Object outHeader = outDTO.getDTOHeader();
            try
            {
                MethodInfo[] methodInfo = outHeader.GetType().GetMethods();
                String methodName = "";
                for (int i = 0; i < methodInfo.Length; i++)
                {
                    methodName = methodInfo[i].Name;

                    // Every public method, including inherited ones, is tested by its first three
                    // characters, and only those starting with set are used.
                    if (methodName.Substring(0, 3) == "set")
                    {
                        methodName = methodName.Substring(3);
                        int fieldID = dictionary.getFieldID(methodName.Trim());

                        // Example: a setter whose suffix maps to ID 7 is applied if the map has
                        // key 7, while one whose suffix maps to 60 is skipped.
                        if (fieldID > 0 && fieldID <= 50)
                        {
                            if (map.ContainsKey(fieldID))
                            {
                                Object[] parameter = new Object[1];
                                // Int32, Int64 and Double values are rebuilt by parsing their own
                                // text, and strings are cast. Anything else is passed unchanged,
                                // so its type must already fit the setter's parameter.
                                if (map[fieldID].GetType().Name == "Int32")
                                {
                                    parameter.SetValue(Int32.Parse(map[fieldID].ToString()), 0);

                                }
                                else
                                    if (map[fieldID].GetType().Name == "Int64")
                                    {
                                        parameter.SetValue(Int64.Parse(map[fieldID].ToString()), 0);

                                    }
                                    else
                                        if (map[fieldID].GetType().Name == "String")
                                        {
                                            parameter.SetValue(((String)map[fieldID]), 0);
                                        }
                                        else if (map[fieldID].GetType().Name == "Double")
                                        {
                                            parameter.SetValue(Double.Parse(map[fieldID].ToString()), 0);
                                        }
                                        else
                                        {
                                            parameter.SetValue(map[fieldID], 0);
                                        }
                                try
                                {

                                    // Invoke does no conversion, so a value whose type does not
                                    // fit the setter's parameter fails with ArgumentException.
                                    methodInfo[i].Invoke(outHeader, parameter);
                                }
                                catch (ArgumentNullException e)
                                {
                                    throw new ArgumentNullException(e.Message);
                                }
                                catch (AccessViolationException e)
                                {
                                    throw new TargetInvocationException(e);
                                }
                                catch (TargetInvocationException e)
                                {
                                    throw new TargetInvocationException(e);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Exception while Parsing of header" + e);
            }

        }


        /// <summary>
        /// Fills outDTO through its public setters from map and recurses for nested values. Unlike
        /// parseHeader, it checks no field ID range and does not trim the suffix, and setters whose
        /// ID is absent from the map are left untouched. The value's runtime type picks the branch:
        /// numbers and strings are passed directly, a Hashtable becomes a nested object, and a
        /// List&lt;object&gt; becomes either a list of repeating entries or a list of whole
        /// messages. Every failure comes out as a plain Exception that carries only the inner
        /// message.
        /// </summary>
        private void generateDTO(Hashtable map, Object outDTO)
        {
            try
            {
                String methodName = "";
                MethodInfo[] methodInfo = outDTO.GetType().GetMethods();
                for (int i = 0; i < methodInfo.Length; i++)
                {
                    methodName = methodInfo[i].Name;

                    if (methodName.Substring(0, 3) == "set")
                    {
                        methodName = methodName.Substring(3);
                        int fieldID = dictionary.getFieldID(methodName);

                        // Fields missing from the map keep whatever value the created object
                        // already had.
                        if (map.ContainsKey(fieldID))
                        {
                            Object[] parameter = new Object[1];

                            if (map[fieldID].GetType().Name == "Int32")
                            {
                                parameter.SetValue(Int32.Parse(map[fieldID].ToString()), 0);

                            }
                            else
                                if (map[fieldID].GetType().Name == "Int64")
                                {
                                    parameter.SetValue(Int64.Parse(map[fieldID].ToString()), 0);

                                }
                                else
                                    if (map[fieldID].GetType().Name == "String")
                                    {
                                        parameter.SetValue(((String)map[fieldID]), 0);
                                    }
                                    else if (map[fieldID].GetType().Name == "Double")
                                    {
                                        parameter.SetValue(Double.Parse(map[fieldID].ToString()), 0);
                                    }
                                    else if (map[fieldID].GetType().Name == "Hashtable")
                                    {
                                        Type objType = null;
                                        Object repeatingDTO = null;
                                        Hashtable repMap = new Hashtable();
                                        repMap = (Hashtable)map[fieldID];

                                        // The nested class is found through the getter for the
                                        // same field: the field name, prefixed with get, must name
                                        // a public method on outDTO, and the full name of that
                                        // method's return type is then loaded. Example: a field
                                        // named Leg leads to getLeg and the type that getLeg
                                        // declares.
                                        string key = dictionary.getFieldName(fieldID);
                                        string className = outDTO.GetType().GetMethod("get" + key).ReturnType.ToString();
                                        try
                                        {
                                            // Only the assembly loaded in the constructor is
                                            // searched, so the nested class must be defined there.
                                            objType = assembly.GetType(className, true);
                                            repeatingDTO = Activator.CreateInstance(objType, true);

                                        }
                                        catch (ReflectionTypeLoadException e)
                                        {
                                            Console.Write(e.Message);
                                        }

                                        // The recursion fills the nested object from its own map
                                        // before the object is handed to the setter.
                                        generateDTO(repMap, repeatingDTO);
                                        parameter.SetValue(repeatingDTO, 0);
                                    }
                                    else if (map[fieldID].GetType() == typeof (List<object>) && !dictionary.getFieldType(methodName).Equals("List"))
                                    {
                                        List<RepeatingType> repeatingList = new List<RepeatingType>();
                                        // Each element must be a Hashtable, or the foreach cast
                                        // throws.
                                        foreach (Hashtable repeMap in (List<object>)map[fieldID])
                                        {
                                            Type objType = null;
                                            // Each entry map must hold its message type code at
                                            // key MESSAGE_TYPE as a boxed Int32. The unboxing cast
                                            // fails for any other stored type, such as a string or
                                            // an Int64.
                                            Object messageType = repeMap[MESSAGE_TYPE];

                                            String messageName = (String)DTOStore[((Int32)messageType)];

                                            objType = assembly.GetType(messageName, true);

                                            RepeatingType repeatintTypeDTO = null;
                                            // The entry class must derive from RepeatingType, or
                                            // the as cast leaves null and the recursive call
                                            // fails.
                                            repeatintTypeDTO = Activator.CreateInstance(objType, true) as RepeatingType;
                                            generateDTO(repeMap, repeatintTypeDTO);
                                            repeatingList.Add(repeatintTypeDTO);
                                        }
                                        // The setter receives a List<RepeatingType>, the same type
                                        // dTOMapping's Repeating branch casts to when reading the
                                        // field back.
                                        parameter.SetValue(repeatingList, 0);

                                    }
                                    else if (map[fieldID].GetType().Name == "List`1")
                                    {
                                        // Reached for lists whose dictionary kind is List. The
                                        // cast requires a List<object>, and each element is a full
                                        // message map, so mapToDTO resolves it through that
                                        // element's own header and message type.
                                        List<Object> outList = (List<Object>)map[fieldID];
                                        List<OMSDTO> dtoList = new List<OMSDTO>();

                                        foreach (Object obj in outList)
                                        {
                                            OMSDTO messageType = mapToDTO((Hashtable)obj);
                                            dtoList.Add(messageType);
                                        }
                                        parameter.SetValue(dtoList, 0);

                                    }
                                    else
                                    {
                                        // Any other type, such as a bool or a decimal, is handed
                                        // over unchanged and must already fit the setter's
                                        // parameter.
                                        parameter.SetValue(map[fieldID], 0);

                                    }
                            try
                            {
                                methodInfo[i].Invoke(outDTO, parameter);

                            }
                            catch (ArgumentNullException e)
                            {
                                // The field ID is appended to the inner text so the failing field
                                // can be identified.
                                throw new ArgumentNullException(e.Message + fieldID);
                            }
                            catch (AccessViolationException e)
                            {
                                throw new TargetInvocationException(e);
                            }
                            catch (TargetInvocationException e)
                            {
                                throw new TargetInvocationException(e);
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Uses the same prefix text as parseHeader's wrapper, although here the failure
                // arose while filling the body or a nested object. Only the inner message is kept.
                throw new Exception("Exception while Parsing of header" + e.Message);
            }
        }


    }

}

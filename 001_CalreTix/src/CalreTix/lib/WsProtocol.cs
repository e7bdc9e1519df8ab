/*
 * Defines the command names, event codes and statuses of a JSON message protocol and builds
 * outgoing messages from them. encapsulation puts the command's name under "cmd" and an optional
 * dictionary under "ext", then serializes the whole object with Json.NET. The one-argument
 * overload just passes a null ext.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalreTix.lib
{
    class WsProtocol
    {
        /// <summary>
        /// Messages carry these members by name through ToString, not by number, so renaming a
        /// member changes what goes on the wire.
        /// </summary>
        public enum COMMAND : int
        {
             HELLO,
             GET_USER_REQUEST,
             GET_USER_ACK,
             GET_USER_LEADER_REQUEST,
             GET_USER_LEADER_ACK,
             GET_ERROR_CODE_TABLE_REQUEST,
             GET_ERROR_CODE_TABLE_ACK,
             REGISTER_REQUEST,
             REGISTER_ACK,
             REGISTER_FAILED,
             UNREGISTER_REQUEST,
             UNREGISTER_ACK,
             UNREGISTER_FAILED,
             EVENT_LOG_REQUEST,
             EVENT_LOG_ACK,
             PING,
             PONG,
             RESET_REQUEST,
             RESET_ACK,
        };

        /// <summary>
        /// Members count from 0 in declaration order, so inserting one in the middle shifts the
        /// integer value of every member after it.
        /// </summary>
        public enum EVENT : int
        {
            PC_INNER_PACKING_OPEN ,
            PC_INNER_PACKING_SCAN_STEP1 ,
            PC_INNER_PACKING_SCAN_STEP1_FAILED ,
            PC_INNER_PACKING_SCAN_STEP1_SUCCESS ,
            PC_INNER_PACKING_SCAN_STEP1_SUCCESS_ACK ,
            PC_INNER_PACKING_PRINT_CONTENTS_LABEL_OPEN ,
            PC_INNER_PACKING_PRINT_CONTENTS_LABEL_SUCCESS ,
            PC_INNER_PACKING_PRINT_CONTENTS_LABEL_FAILED ,
            PC_INNER_PACKING_REPRINT_CONTENTS_LABEL_LEADER_CONFIRM_OPEN ,
            PC_INNER_PACKING_REPRINT_CONTENTS_LABEL_LEADER_CONFIRM_FAILED ,
            PC_INNER_PACKING_REPRINT_CONTENTS_LABEL_LEADER_CONFIRM_SUCCESS ,
            PC_INNER_PACKING_CANCEL_OPEN ,
            PC_INNER_PACKING_CANCEL_CONFIRM ,
            PC_INNER_PACKING_CANCEL_CONFIRM_SUCCESS ,
            PC_INNER_PACKING_CANCEL_CONFIRM_FAILED ,
            PC_INNER_PACKING_PENDING_OPEN ,
            PC_INNER_PACKING_PENDING_CONFIRM ,
            PC_INNER_PACKING_PENDING_CONFIRM_SUCCESS ,
            PC_INNER_PACKING_PENDING_CONFIRM_FAILED ,
            PC_INNER_PACKING_CHECKPOINT ,
            PC_INNER_PACKING_CHECKPOINT_FAILED ,
            PC_INNER_PACKING_CHECKPOINT_SUCCESS ,
            PC_INNER_PACKING_MEIJI_CARD_OPEN ,
            PC_INNER_PACKING_MEIJI_CARD_FAILED ,
            PC_INNER_PACKING_MEIJI_CARD_SUCCESS ,
            PC_INNER_PACKING_PACKING_METHOD_OPEN ,
            PC_INNER_PACKING_PACKING_METHOD_FAILED ,
            PC_INNER_PACKING_PACKING_METHOD_SUCCESS ,
            PC_INNER_PACKING_SCAN_STEP2 ,
            PC_INNER_PACKING_SCAN_STEP2_FAILED ,
            PC_INNER_PACKING_SCAN_STEP2_SUCCESS ,
            PC_INNER_PACKING_COMPLETED,
            WB_CHECKPOINT_DATA_NOT_FOUND,
        }
        /// <summary>
        /// As with the other enums, values follow declaration order: WORKING is 0 and PENDING is 3.
        /// </summary>
        public enum STATUS : int
        {
            WORKING,
            INNER_PACKED,
            CANCELED,
            PENDING,
        }

        public static String encapsulation(COMMAND cmd, Dictionary<string, object> ext)
        {
            String serializeObject = "";
            try
            {
                Dictionary<string, object> message = new Dictionary<string, object>();
                // For example, COMMAND.PING becomes "PING", giving {"cmd":"PING"} when no ext is
                // passed.
                message.Add("cmd", cmd.ToString());
                // A null ext leaves the key out entirely instead of writing "ext":null, while an
                // empty dictionary still produces "ext":{}.
                if (ext != null)
                {
                    message.Add("ext", ext);
                }
                // With REGISTER_REQUEST and an ext of {"id":5}, the result holds cmd
                // "REGISTER_REQUEST" and ext {"id":5}, with nested values serialized by Json.NET.
                serializeObject = JsonConvert.SerializeObject(message);
            }
            catch (Exception e)
            {
                throw e;
            }
            return serializeObject;
        }

        public static String encapsulation(COMMAND cmd)
        {
            return encapsulation(cmd, null);
        }
    }
}

/*
 * Gives the object shapes for a set of API responses plus a package record. Each root type pairs a
 * Message status with its payload: a list of locations, origins or destinations, a single order,
 * or a single container. No serialization attributes are applied, so members bind by their names
 * exactly as written, which is why they use lowercase and underscore spellings. AiPackage stands
 * apart, mixing strings, ints, doubles and a DateTime in one record.
 */
using System;
using System.Collections.Generic;

namespace sylaTro
{
    public  class Message
    {
        public string status { get; set; }
    }
    /// <summary>
    /// container_number is an int, while order and location numbers elsewhere in the file are typed
    /// differently. Order numbers are strings, but location_number is an int inside
    /// ZippyAPIJsonlocations.
    /// </summary>
    public class ZippyAPIJsonContainer
    {
        public int container_number { get; set; }
        public string container_hash { get; set; }
    }

    public class ZippyAPIJsonorigins
    {
        public string name { get; set; }
        public string airport_code { get; set; }
    }
    /// <summary>
    /// This name differs only in letter case from ZippyAPIJsonLocations below. That type is the
    /// response wrapper, and it holds a List of this item type in pickup_locations.
    /// </summary>
    public class ZippyAPIJsonlocations
    {
        public int location_number { get; set; }
        public string location_name { get; set; }
    }
    public class ZippyAPIJsondestinations
    {
        public string name { get; set; }
        public string airport_code { get; set; }
    }
    public class ZippyAPIJsonOrder
    {
        public string order_number { get; set; }
        public string order_description { get; set; }
        public string customer_fullname { get; set; }
        public string customer_account { get; set; }
        public string fob { get; set; }
        public string weight { get; set; }
        public string value { get; set; }
        /// <summary>
        /// This is a string here, even though the location entries carry location_number as an int.
        /// Matching an order to a location needs a conversion.
        /// </summary>
        public string location_number { get; set; }
    }
    /// <summary>
    /// This wrapper's name differs from the item type ZippyAPIJsonlocations only by the capital L.
    /// </summary>
    public class ZippyAPIJsonLocations
    {
        public Message message { get; set; }
        public List<ZippyAPIJsonlocations> pickup_locations { get; set; }
    }

    public class ZippyAPIJsonOR
    {
        public Message message { get; set; }
        public ZippyAPIJsonOrder order { get; set; }
    }
    public class ZippyAPIJsonOrigins
    {
        public Message message { get; set; }
        /// <summary>
        /// Origins is capitalised, while the matching member in ZippyAPIJsonDestinations is
        /// lowercase destinations. Each name must match its payload key.
        /// </summary>
        public List<ZippyAPIJsonorigins> Origins { get; set; }
    }
    public class ZippyAPIJsonDestinations
    {
        public Message message { get; set; }
        public List<ZippyAPIJsondestinations> destinations { get; set; }
    }

    public class ZippyAPIJsonCointainerRoot
    {
       public Message message { get; set; }
       public ZippyAPIJsonContainer Container { get; set; }
    }

    /// <summary>
    /// Numeric fields are typed, with int ids and counters and double weight and money values. By
    /// contrast, Pieces, status and delete remain strings.
    /// </summary>
    public class AiPackage
    {
        public string TypeDoc { get; set; }
        public string status { get; set; }
        public string Shippier { get; set; }
        public string s8_trackingnumber { get; set; }
        public string Pieces { get; set; }
        public string invoice_status { get; set; }
        public string description { get; set; }
        public string delete { get; set; }
        public int user_id { get; set; }
        public int series { get; set; }
        public int invoice { get; set; }
        public int id { get; set; }
        public int company_id { get; set; }
        public double weight { get; set; }
        public double Freight { get; set; }
        public double declared_value { get; set; }
        public double amount { get; set; }
        public DateTime datestart { get; set; }
    }
}

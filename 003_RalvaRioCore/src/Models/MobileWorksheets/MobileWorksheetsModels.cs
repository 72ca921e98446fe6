/*
 * Message shapes for a worksheet chat room: chat messages with a payload and author, quote updates
 * carrying an untyped data list, and quote acceptances. Fields are plain strings and ints with
 * lowercase names, and dates and times are held as text.
 */
using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models.MobileWorksheets
{
  public class CreatedBy
  {
    public string name { get; set; }
    public int userid { get; set; }
  }

  public class Payload
  {
    public string action { get; set; }
    public string message { get; set; }
    public string created { get; set; }
    public string time { get; set; }
    public CreatedBy createdBy { get; set; }
  }

  public class Message
  {
    /// <summary>
    /// Values for the action field that tell a chat message, a typing notice and an accepted offer
    /// apart.
    /// </summary>
    public const string action_messages = "messages";
    public const string action_user_typing = "user_typing";
    public const string action_offer_accepted = "offer_accepted";
    public string action { get; set; }
    public string room { get; set; }
    public Payload payload { get; set; }
    public List<Object> read { get; set; }
  }
  /// <summary>
  /// A list of untyped objects, so its items need casting by the reader.
  /// </summary>
  public class QuoteData : List<Object>
  {

  }

  public class QuoteUpdated
  {
    public string action { get; set; }
    public string room { get; set; }
    public string context { get; set; }
    public string status { get; set; }
    public string message { get; set; }
    public string description { get; set; }
    public int company_id { get; set; }
    public int customer_id { get; set; }
    public int deal_id { get; set; }
    public string type { get; set; }
    public QuoteData data { get; set; }
  }

  public class QuoteAccepted
  {
    public string action { get; set; }
    public string room { get; set; }
    public string username { get; set; }
    public int user_id { get; set; }
  }
}

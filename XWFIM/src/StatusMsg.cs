using System;

namespace XWFIM
{
    /// <summary>
    /// One row of a status grid, stamped when it is added.
    /// </summary>
    public class StatusMsg
    {
        public StatusMsg(string message)
        {
            var now = DateTime.Now;
            MessageDate = now;
            Ticks = now.Ticks;
            Message = message;
        }

        public DateTime MessageDate { get; }
        public string Message { get; }
        public long Ticks { get; }
    }
}

using System;

namespace Prilafen.Framework
{
    /// <summary>
    /// Thrown by a service while it starts when its licence, purchase or trial has run out.
    /// ServiceManager then marks it expired and raises ServiceEvents.Expired; it is not started
    /// again on its own.
    /// </summary>
    public class ServiceExpiredException : Exception
    {
    }
}

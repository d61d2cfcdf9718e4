/*
 * Defines an exception hierarchy rooted at AccountControllerException, which derives from
 * Exception, so callers can catch any account-controller failure with one handler or choose a
 * specific subtype. Only AccountOperatorException exposes extra data: an operator name.
 */
using System;

namespace Fenvevo.Account.Controllers.AccountController.Exceptions
{
    public class AccountControllerException : Exception
    {
        public AccountControllerException()
        {
           
        }

        public AccountControllerException(string message)
            : base(message)
        {
        }

    }

    public class AccountOperatorException : AccountControllerException
    {
        public AccountOperatorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// With the one-argument constructor, OperatorName stays null unless it is set through the
        /// property later.
        /// </summary>
        public AccountOperatorException(string message, string operatorName)
            : base(message)
        {
            this.operatorName = operatorName;
        }

        private string operatorName;

        public string OperatorName
        {
            get { return operatorName; }
            set { operatorName = value; }
        }
    }

    public class HandlerNotInitedException : AccountControllerException
    {
        /// <summary>
        /// The base is called without a message, so Message holds the default text from Exception.
        /// </summary>
        public HandlerNotInitedException()
        {
            
        }
        public HandlerNotInitedException(string message) : base(message)
        {
            this.message = message;
        }

        private string message;

    }

    /// <summary>
    /// No access modifier is given, so this class is internal. Only code in the same assembly can
    /// throw it or catch it by this type.
    /// </summary>
    class UnsupportedDeviceModelException : AccountControllerException
    {
        public UnsupportedDeviceModelException()
        {
            
        }
        public UnsupportedDeviceModelException(string message) : base(message)
        {
        }
    }

    public class AccountAuthenticationException: AccountControllerException
    {
        public AccountAuthenticationException(string message)
            : base(message)
        {
        }
    }
}

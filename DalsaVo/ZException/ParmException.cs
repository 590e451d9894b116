/*
 * An exception whose message is the ToString text of the object passed in.
 */
using System;

namespace DalsaVo.ZException
{
    public class ParmException : Exception
    {
        public ParmException(object obj)
            : base(obj.ToString())
        { 
        } 
    }
}

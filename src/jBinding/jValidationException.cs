/*
 * Carries a validation message and a jValidationResultType. The one-argument constructor sets the
 * type to Error.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding
{
   public class jValidationException:Exception
    {
       private readonly jValidationResultType _type;
       private readonly String _message;


       public jValidationException(string message):this(jValidationResultType.Error,message)
       {

       }

       public jValidationException(jValidationResultType type,string message)
       {
           _type = type;
           _message = message;
       }

       public jValidationResultType Type
       {
           get
           {
               return _type;
           }
       }
       /// <summary>
       /// This property hides Exception.Message, and the base constructor is not given the text.
       /// Reading Message through an Exception reference therefore gives the default text, while
       /// ToString returns the given text.
       /// </summary>
       public String Message
       {
           get
           {
               return _message;
           }
       }

       public override string ToString()
       {
           return Message;
       }
    }
}

/*
 * Lets a JSON id converter report the CLR type of the ids it handles.
 */
using System;

namespace Assets.Code.Core.Json
{
    public interface IJsonIdConverter
    {
        Type TypeOfId { get; }
    }
}

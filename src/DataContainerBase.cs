/*
 * Empty abstract serializable base; ConflictingEntityDT restricts its element type to subclasses
 * of it.
 */
using System;

namespace EncorePro.DAL.Interface.DataContainers
{
    [Serializable]
    public abstract class DataContainerBase
    {
        protected DataContainerBase()
        {
        }
    }
}

/*
 * Shop-entry asset for backoffice entries; new data gets the asset's id and default values
 * elsewhere.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class BackofficeShopEntryAsset : AbstractShopEntryAsset<BackofficeShopEntry>
{
    public override BackofficeShopEntry CreateNewData()
    {
        return new BackofficeShopEntry()
        {
            Id = Id
        };
    }
}

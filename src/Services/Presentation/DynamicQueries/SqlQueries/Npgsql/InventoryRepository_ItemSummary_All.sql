SELECT * FROM (SELECT i."RecordID" AS "Id", i."ItemNumber", i."ItemName", i."ItemDescription", i."IsInactive",
       s."RecordID" IS NOT NULL AS "IsSold", p."RecordID" IS NOT NULL AS "IsBought",
       v."RecordID" IS NOT NULL AS "IsInventoried",
       p."SupplierId", p."SupplierItemNumber",
       CASE WHEN c."RecordID" IS NULL THEN NULL
            WHEN c."IsIndividual" AND COALESCE(c."Name2", '') <> '' THEN c."Name" || ', ' || c."Name2"
            WHEN c."IsIndividual" THEN c."Name"
            ELSE c."CompanyName" END AS "SupplierName",
       s."BaseSellingPrice", COALESCE(v."QuantityOnHandForPurchases", 0) AS "QuantityOnHand"
FROM "Item" i
LEFT JOIN "SoldItem" s ON s."ItemId" = i."RecordID"
LEFT JOIN "PurchasedItem" p ON p."ItemId" = i."RecordID"
LEFT JOIN "InventoriedItem" v ON v."ItemId" = i."RecordID"
LEFT JOIN "Card" c ON c."RecordID" = p."SupplierId") AS "Items"
WHERE TRUE

 AND "Items"."ItemDescription" ILIKE '%{0}%' AND "Items"."SupplierName" ILIKE '%{2}%'

 AND "Items"."ItemDescription" ILIKE '%{0}%'

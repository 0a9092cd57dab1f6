// The layers added so far, and those added before the map was made.
const layers = [];
const pendingLayers = [];

// Adds GeoJSON text as a layer of its own, styled by styleString (style options as JSON) when
// given, with its name written on the map.
function AddGeoJson(data) {
    if (!map) {
        pendingLayers.push(data);
        return;
    }
    const { jsonString, styleString, layerName, filePath } = data;
    const layer = new google.maps.Data();
    try {
        layer.addGeoJson(JSON.parse(jsonString));
    } catch (error) {
        alert(strings.invalidGeoJson + (layerName || "") + "\n" + error.message);
        return;
    }
    if (styleString) {
        try {
            layer.setStyle(JSON.parse(styleString));
        } catch (error) {
            alert(strings.invalidStyle + (layerName || "") + "\n" + error.message);
        }
    }
    layer.setMap(map);

    const bounds = new google.maps.LatLngBounds();
    layer.forEach(feature => feature.getGeometry().forEachLatLng(latLng => bounds.extend(latLng)));
    let label = null;
    if (layerName && !bounds.isEmpty()) {
        label = createTextOverlay(bounds.getCenter(), layerName);
        label.setMap(map);
    }
    layers.push({ layerName, filePath, layer, label });
}

// The map, and the options the host sent before the Maps API had loaded and initMap made it.
let map = null;
const mapOptions = { center: { lat: 0, lng: 0 }, zoom: 2, fullscreenControl: true };

// The API's callback.
function initMap() {
    map = new google.maps.Map(document.getElementById("map"), mapOptions);
    // The host is told the centre and zoom each time the map comes to rest.
    map.addListener("idle", () => {
        const center = map.getCenter();
        postToHost(`MapOptions;lat:${center.lat()};lng:${center.lng()};zoom:${map.getZoom()}`);
    });
    pendingLayers.splice(0).forEach(AddGeoJson);
}

function postToHost(message) {
    if (window.chrome && window.chrome.webview) {
        window.chrome.webview.postMessage(message);
    }
}

// Host messages: "MapOptions;lat:X;lng:Y;zoom:Z" and "FullScreen;True|False".
function onHostMessage(message) {
    const parts = message.split(";");
    if (parts[0] === "MapOptions") {
        const values = {};
        parts.slice(1).forEach(part => {
            const [name, value] = part.split(":");
            values[name] = Number(value);
        });
        mapOptions.center = { lat: values.lat, lng: values.lng };
        mapOptions.zoom = values.zoom;
        if (map) {
            map.setCenter(mapOptions.center);
            map.setZoom(mapOptions.zoom);
        }
    } else if (parts[0] === "FullScreen") {
        mapOptions.fullscreenControl = parts[1].toLowerCase() === "true";
        if (map) {
            map.setOptions({ fullscreenControl: mapOptions.fullscreenControl });
        }
    }
}

if (window.chrome && window.chrome.webview) {
    window.chrome.webview.addEventListener("message", event => onHostMessage(event.data));
}

// The map's full-screen control makes the map element full screen; the host is told both ways.
document.addEventListener("fullscreenchange", () => postToHost(`FullScreen;${document.fullscreenElement !== null}`));
